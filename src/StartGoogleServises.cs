/*
 * Activates the Play Games platform on start. Three seconds later it authenticates the local user
 * and stores the outcome as "true" or "false" under the PlayerPrefs key "_isLoginToGoogle".
 */
using UnityEngine;
using System.Collections;

public class StartGoogleServises : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		GooglePlayGames.PlayGamesPlatform.Activate();
		StartCoroutine(wait(3));
		
	}
	
	
	
	IEnumerator wait(float seconds)
	{
		
		
		yield return new WaitForSeconds(seconds);
		
		Social.localUser.Authenticate ((bool success) => {
				
				if (success) {
					
					PlayerPrefs.SetString("_isLoginToGoogle", "true");
				} 
				else {
				
				PlayerPrefs.SetString("_isLoginToGoogle", "false");
			}
			
			
		});
		
	}
}
