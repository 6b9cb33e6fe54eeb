/*
 * Shows a frost overlay while GameManager.isFrost is set and eases its scale toward its starting
 * size. When the flag clears, it hides the sprite and eases toward double size.
 */
using UnityEngine;

public class frostscreen : MonoBehaviour {

	public GameObject gameManager;
	GameManager Gman;
	SpriteRenderer SPrand;

	Vector3 maxScale;
	Vector3 minScale;

	// Use this for initialization
	void Start () {

		SPrand = gameObject.GetComponent<SpriteRenderer>();

		gameManager = GameObject.FindGameObjectWithTag("GameManager");
		Gman = gameManager.GetComponent<GameManager>();
	
		minScale = transform.localScale;
		maxScale = transform.localScale * 2f;


		
	}
	
	// Update is called once per frame
	void Update () {
		if (Gman.isFrost == true)
		{
			SPrand.enabled = true;
			// With factor 0.1 the overlay begins each frost at up to twice its size and shrinks
			// in: 2, then 1.9, then 1.81 times the start scale.
			transform.localScale = Vector3.Lerp(transform.localScale, minScale, 0.1f);
		}else{
			SPrand.enabled = false;
			transform.localScale = Vector3.Lerp(transform.localScale, maxScale, 0.1f);
		}
	}
}
