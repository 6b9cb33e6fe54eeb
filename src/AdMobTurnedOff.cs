using UnityEngine;

public class AdMobTurnedOff : MonoBehaviour
{
public GameObject DAds;
UIButton dAds;
BoxCollider boxDAds;

bool flag = true;

	// Use this for initialization
	void Start () {

flag = true;
dAds=DAds.GetComponent<UIButton>();
boxDAds=DAds.GetComponent<BoxCollider>();
	}
	
	// Update is called once per frame
	void Update () {

		// Re-read every frame so the button follows the setting; any value but "true", or no key,
		// enables it.
		if(PlayerPrefs.GetString("DisableADS")=="true")
		{

dAds.state=UIButtonColor.State.Disabled;
boxDAds.enabled=false;

		}
else
{

dAds.state=UIButtonColor.State.Normal;
boxDAds.enabled=true;
}



	
	}
}
