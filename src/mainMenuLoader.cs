using UnityEngine;
using System.Collections;

public class mainMenuLoader : MonoBehaviour 
{	

	void Start() 
	{
		StartCoroutine(wait(3.0f));
	}	
	
	void Update()
	{
	}
	
	/// <summary>
	/// Waits the given seconds and then ends, with nothing run after the wait.
	/// </summary>
	IEnumerator wait(float seconds)
	{
		yield return new WaitForSeconds(seconds);
	} 
}
