/*
 * A freeze bubble that grows in, drifts on a random impulse, and when destroyed calls the
 * GameManager's Freeze method. Besides a hit, it also destroys itself in any frame where the
 * manager's Frostdestroy flag is set.
 */
using UnityEngine;

public class itams_frost : MonoBehaviour {
	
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
		transform.localScale = zeroScale;
		
		
		gameManager = GameObject.FindGameObjectWithTag("GameManager");
		Gman=gameManager.GetComponent<GameManager>();
		
		
		
		direction.x = Random.Range(-Gman.MowementForse, Gman.MowementForse);
		direction.y = Random.Range(-Gman.MowementForse, Gman.MowementForse);
		// Each axis is drawn separately from -MowementForse to MowementForse, so the push varies
		// in both size and direction.
		rigidbody2D.AddForce(direction, ForceMode2D.Impulse);
		
	}
	
	void Update () {

		if (Gman.Frostdestroy) {
			destroybuble();
		}

		if (transform.localScale.x < maxScale.x) {
			bubbleAppear();
		}
		if (isDestrpying) {
			bubbleDetrouing();
		}
		
		
	}
	void destroybuble(){
		
		
		
		
		Gman.Freeze();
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
