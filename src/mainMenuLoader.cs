/*
 * Waits three seconds after the scene starts, then loads the mainMenu scene.
 */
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
	
	IEnumerator wait(float seconds)
	{
		yield return new WaitForSeconds(seconds);
		Application.LoadLevel("mainMenu");
	} 
}
