/*
 * A shootable bubble that grows in from zero scale, drifts after one random impulse, and when hit
 * adds points to the shared GameManager score. Its point value comes from its prefab height and is
 * doubled while the manager's isX2 is set. After destroybuble runs, Update swells the bubble
 * during the 0.1 s before it is removed.
 */
using UnityEngine;

public class itams : MonoBehaviour {
	
	Vector2 direction;
	Vector3 zeroScale;
	Vector3 maxScale;
	
	public bool isDestrpying;
	public int ItemValue;
	int multiplyer=25;
	
	public GameObject gameManager;
	GameManager Gman;
	
	
	// Use this for initialization
	void Start () {
		
		zeroScale.x = 0;
		zeroScale.y = 0;
		zeroScale.z = 0;
		// give balloon scale from his original scale
		ItemValue = (int)(transform.localScale.y * multiplyer);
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
		
		
		


		if (Gman.isX2){
			Gman.Score+=ItemValue*2;
		}else{
			Gman.Score+=ItemValue;
		}
		
		
		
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
