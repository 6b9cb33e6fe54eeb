/*
 * Drives a penalty bubble. It starts at zero scale, grows back to its prefab scale, and gets one
 * random impulse of up to MowementForse on each axis. destroybuble takes 100 from the manager's
 * Score, spawns missEffect at the world origin, and removes the bubble 0.1 s later while it
 * swells.
 */
using UnityEngine;

public class TitamsBed : MonoBehaviour {

	Vector2 direction;
	Vector3 zeroScale;
	Vector3 maxScale;
	bool isDestrpying = false;

	public GameObject missEffect;
	public GameObject gameManager;
	TimeModGameManager Gman;

	// Use this for initialization
	void Start () {
		zeroScale.x = 0f;
		zeroScale.y = 0f;
		zeroScale.z = 0f;
		maxScale = transform.localScale;
		transform.localScale = zeroScale;

		gameManager = GameObject.FindGameObjectWithTag("GameManager");
		Gman = gameManager.GetComponent<TimeModGameManager>();
		
		direction.x = Random.Range(-Gman.MowementForse, Gman.MowementForse);
		direction.y = Random.Range(-Gman.MowementForse, Gman.MowementForse);
		rigidbody2D.AddForce(direction, ForceMode2D.Impulse);
	}
	
	// Update is called once per frame
	void Update () {

		if (transform.localScale.x < maxScale.x)
		{
			bubbleAppear();
		}

		if (isDestrpying == true)
		{
			bubbleDetrouing();	
		}

	}

	void destroybuble()
	{
		// Repeat calls during the 0.1 s delay return here, so the score drops only once per
		// bubble.
		if (isDestrpying) return;
		Gman.Score-= 100;

		Instantiate(missEffect, Vector3.zero, this.transform.rotation);

		Destroy(gameObject, 0.1f);

		isDestrpying = true;
	}

	void bubbleAppear()
	{
		transform.localScale = Vector3.Lerp(transform.localScale, maxScale, 0.3f);
	}

	void bubbleDetrouing()
	{
		transform.localScale = Vector3.Lerp(transform.localScale, maxScale * 1.5f, 0.1f);	
	}

}
