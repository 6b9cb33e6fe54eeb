/*
 * A life bubble that grows in and drifts like the others; when hit it adds 10 points and one life
 * to the GameManager. The isDestrpying guard limits the reward to a single time per bubble.
 */
using UnityEngine;

public class itams_life : MonoBehaviour {
	
	Vector2 direction;
	Vector3 zeroScale;
	Vector3 maxScale;
	
	bool isDestrpying;

	
	public GameObject gameManager;
	GameManager Gman;
	
	
	// Use this for initialization
	void Start () {
		
		zeroScale.x = 0;
		zeroScale.y = 0;
		zeroScale.z = 0;
		// give balloon scale from his original scale
		
		maxScale = transform.localScale;
		// Starting at zero scale lets bubbleAppear grow the bubble back to its stored size.
		transform.localScale = zeroScale;
		
		
		gameManager = GameObject.FindGameObjectWithTag("GameManager");
		Gman=gameManager.GetComponent<GameManager>();
		
		
		
		direction.x = Random.Range(-Gman.MowementForse, Gman.MowementForse);
		direction.y = Random.Range(-Gman.MowementForse, Gman.MowementForse);
		rigidbody2D.AddForce(direction, ForceMode2D.Impulse);
		
	}
	
	void Update () {
		if (transform.localScale.x < maxScale.x) {
			bubbleAppear();
		}
		if (isDestrpying) {
			bubbleDetrouing();
		}
		
		
	}
	void destroybuble(){
		if (isDestrpying) return;
		
		
		Gman.Score+=10;
		// Lives are capped at 5: at 4 the count rises to 5, and at 5 or more it stays unchanged.
		if(Gman.Lifes<5)
			Gman.Lifes++;

		Destroy(gameObject, 0.1f);
		isDestrpying = true;
	}
	
	void bubbleAppear() {
		// bubble scale - appead
		transform.localScale = Vector3.Lerp(transform.localScale, maxScale, 0.3f);
		
	}
	void bubbleDetrouing(){
		// bubble scale - disappear
		transform.localScale = Vector3.Lerp(transform.localScale, maxScale *1.5f, 0.1f);
		
	}
}
