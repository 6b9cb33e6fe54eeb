using UnityEngine;

/// <summary>
/// Flies toward the object tagged X2Ankor while fading.
/// </summary>
public class X2Fly : MonoBehaviour {

	public GameObject X2Ankor;
	/// <summary>
	/// Never assigned, so it holds (0,0,0,0) and the sprite fades to transparent.
	/// </summary>
	Color opaque;
	SpriteRenderer SpriteRend;

	// Use this for initialization
	void Start () {
		X2Ankor = GameObject.FindGameObjectWithTag("X2Ankor");
		SpriteRend = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = Vector3.Lerp(transform.position, X2Ankor.transform.position, 0.1f);
		SpriteRend.color = Color.Lerp(SpriteRend.color, opaque, 0.1f);
		// Called every frame; the object goes about one second after its first Update.
		Destroy(gameObject, 1);

	}
}
