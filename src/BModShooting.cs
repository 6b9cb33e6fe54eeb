/*
 * Turns left clicks on bubbles into fruit. On each click while the game isn't paused, it picks one
 * of three pop clips at random, finds the 2D collider under the cursor and, if that object's name
 * matches a numbered bubble clone, plays the clip, spawns the fruit prefab with the same number at
 * the bubble's position and rotation, and asks the bubble to remove itself. Every frame it also
 * enables or disables the AudioSource from the "Sound" setting.
 */
using UnityEngine;

public class BModShooting : MonoBehaviour
{ 
private RaycastHit2D hit2d;
/// <summary>
/// Frut_01 through Frut_13 pair by number with the BBuble_01 through BBuble_13 names matched in
/// Update.
/// </summary>
public GameObject Frut_01;
public GameObject Frut_02;
public GameObject Frut_03;
public GameObject Frut_04;
public GameObject Frut_05;
public GameObject Frut_06;
public GameObject Frut_07;
public GameObject Frut_08;
public GameObject Frut_09;
public GameObject Frut_10;
public GameObject Frut_11;
public GameObject Frut_12;
public GameObject Frut_13;

AudioSource audiosourse;
public int BublePopRange=4;
public AudioClip CurrentAudioClip;
public AudioClip BublePop_A;
public AudioClip BublePop_B;
public AudioClip BublePop_C;

	// Use this for initialization
	void Start ()
	{
audiosourse=gameObject.GetComponent<AudioSource>();



	}

	// Update is called once per frame
	void Update ()
	{

		// Only the exact strings "false" and "true" change the AudioSource; any other value, such
		// as an unset key returning an empty string, leaves it as it was.
		if(PlayerPrefs.GetString("Sound")=="false")
		{
		audiosourse.enabled=false;
		}
		else
			if(PlayerPrefs.GetString("Sound")=="true")
		{
		audiosourse.enabled=true;
		}
		




		// A timeScale of zero means paused, so clicks are ignored then.
		if(Input.GetMouseButtonDown(0) && Time.timeScale>0)
		{
		// The integer overload of Random.Range excludes its upper bound, so this yields 1, 2 or 3,
		// and each value selects one clip below.
		BublePopRange=Random.Range(1,4);
	
		
		switch(BublePopRange)
		{
		case 1:
		CurrentAudioClip=BublePop_A;
		break;
		case 2:
		CurrentAudioClip=BublePop_B;
		break;
		case 3:
		CurrentAudioClip=BublePop_C;
		break;


		}
		
		// A zero direction makes the ray a point test, returning the collider at the cursor's
		// world position through this object's own camera.
		hit2d = Physics2D.Raycast(camera.ScreenToWorldPoint(Input.mousePosition),Vector2.zero);

		 if(hit2d.transform!=null)
		 {
		 // Instantiate adds "(Clone)" to names, so only spawned bubbles match; any other hit does
		 // nothing.
		 switch(hit2d.transform.name)
		 {

		 case "BBuble_01(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_01, hit2d.transform.position, hit2d.transform.rotation);
         // With DontRequireReceiver, a bubble lacking destroybuble raises no error, but the fruit
         // is still spawned.
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
         
		break;
		case "BBuble_02(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_02, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_03(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_03, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;

		case "BBuble_04(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_04, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_05(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_05, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;

		case "BBuble_06(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_06, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_07(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_07, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
        break;
		case "BBuble_08(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_08, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_09(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_09, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_10(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_10, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_11(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_11, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_12(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_12, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		case "BBuble_13(Clone)":
		 audio.PlayOneShot(CurrentAudioClip);
		Instantiate(Frut_13, hit2d.transform.position, hit2d.transform.rotation);
         hit2d.transform.SendMessage("destroybuble",SendMessageOptions.DontRequireReceiver);
		break;
		 }

		 }
	}
	}
}
