/*
 * A hazard bubble that grows in and drifts like the others, but when hit it costs the player 100
 * points and one life from the GameManager and spawns a miss effect. The isDestrpying guard
 * applies the penalty only once, even if more hits arrive during the 0.1 s before the object is
 * removed.
 */
using UnityEngine;

public class itams_bomb : MonoBehaviour {
	
	Vector2 direction;
	Vector3 zeroScale;
	Vector3 maxScale;
	
	bool isDestrpying;
	public GameObject missEffect;
	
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
		if (transform.localScale.x < maxScale.x) {
			bubbleAppear();
		}
		if (isDestrpying) {
			bubbleDetrouing();
		}
		
		
	}
	void destroybuble(){
		if (isDestrpying) return;
		
		Gman.Score-=100;
		Gman.Lifes--;
		
		// The effect is placed at the world origin, not at the bubble.
		Instantiate(missEffect, Vector3.zero , transform.rotation);
		 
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
