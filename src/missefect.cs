/*
 * A brief effect that swells toward twice its starting scale and asks Unity to remove it after 0.3
 * s.
 */
using UnityEngine;

public class missefect : MonoBehaviour {
	
	Vector3 maxScale;
	Vector3 minScale;
	
	// Use this for initialization
	void Start () {
		
		minScale = transform.localScale;
		maxScale = transform.localScale * 2;
		
	}
	
	void Update () {
		
		transform.localScale = Vector3.Lerp(transform.localScale, maxScale, 0.1f);
		Destroy (gameObject, 0.3f);
		
	}
	
}
