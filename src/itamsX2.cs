/*
 * A bonus bubble that grows in, drifts on a random impulse, and when destroyed calls the
 * GameManager's X2 method. Besides a hit, it also destroys itself in any frame where the manager's
 * X2destroy flag is set, so the manager can clear every X2 bubble at once.
 */
using UnityEngine;

public class itamsX2 : MonoBehaviour {
	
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
		rigidbody2D.AddForce(direction, ForceMode2D.Impulse);
		
	}
	
	void Update () {

		// Checked before the scale steps, so a cleared bubble starts swelling in the same frame.
		if (Gman.X2destroy) {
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
		Gman.X2 ();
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
