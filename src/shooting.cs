/*
 * Turns clicks and touches into hits on tagged objects. A zero-length 2D raycast at the pointer
 * finds what lies under it, the tag picks a clip and any extra effect, and the target receives a
 * destroybuble or Missed message. Mouse input also bumps saved PlayerPrefs counters for some tags.
 * Sounds play through SoundWait after a short delay, and soundFlag stops a second pop sound from
 * starting while one is pending. Input is ignored while Time.timeScale is zero.
 */
using UnityEngine;
using System.Collections;

public class shooting : MonoBehaviour {

	RaycastHit2D hit2d;
	public GameObject miss;
	public GameObject missEffect;
	public GameObject HartFly;
	public GameObject X2Fly;
	
	public AudioClip Pop_A;
	public AudioClip Pop_B;
	public AudioClip Pop_C;
	public AudioClip X2Pop;
	public AudioClip HartPop;
	public AudioClip ScullPop;
	public AudioClip FreezePop;
	public AudioClip TimePop;
	public AudioClip MissED;
	
	/// <summary>
	/// Set before each SoundWait starts and read only when the wait ends, so the latest assignment
	/// in that window decides which clip plays.
	/// </summary>
	public AudioClip CurrentSound;
	
	/// <summary>
	/// Copies of PlayerPrefs counters; each one is reloaded before it is incremented, so the stored
	/// value is the one that counts.
	/// </summary>
	public int misses;
	public int sculls;
	public int harts;
	public int frosts;
	public int bosts;
	
	public int audioNumerator = 4;
	
	bool soundFlag = true;
	
	AudioSource audiosourse;
	
	
	
	// Use this for initialization
	void Start () {
		
		audiosourse = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		
		
		// Only the exact strings true and false change the source; a missing or different value
		// leaves its enabled state as it is.
		if(PlayerPrefs.GetString("Sound") == "true")
		{
			audiosourse.enabled = true;
		}
		else if(PlayerPrefs.GetString("Sound") == "false")
		{
			audiosourse.enabled = false;
		}
		
		
		

		// When the left button is not pressed this frame, the touch branch below runs instead.
		if(Input.GetMouseButtonDown(0) && Time.timeScale > 0) {
			// A zero direction makes the cast a point test at the pointer's world position,
			// returning the collider under it.
			hit2d = Physics2D.Raycast(camera.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
			if (hit2d.transform != null) {
				if (hit2d.transform.tag == "BeckGround") {
					
					
					CurrentSound=MissED;
					
					// Reads, increments and writes the saved miss count, so the total carries
					// across sessions.
					misses = PlayerPrefs.GetInt("misses");
					misses++;
					PlayerPrefs.SetInt("misses",misses);

					Instantiate(miss, hit2d.point, hit2d.transform.rotation);
					Instantiate(missEffect, hit2d.transform.position, transform.rotation);
					hit2d.transform.SendMessage("Missed", SendMessageOptions.DontRequireReceiver);
					
					StartCoroutine(SoundWait(0.1f));
				}
				
				if (hit2d.transform.tag == "Ummy") {
					
					// The integer overload excludes the upper bound, so the result is 1, 2 or 3
					// and each case is reachable.
					audioNumerator = Random.Range (1,4);
					switch (audioNumerator){
						case 1:
						CurrentSound=Pop_A;
						break;
						
						case 2:
						CurrentSound=Pop_B;
						break;
						
						case 3:
						CurrentSound=Pop_C;
						break;
						
						
						
					}
					
					
					
					hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
					// soundFlag is false while a SoundWait is pending. A pop inside that window
					// makes no sound, but misses always start a new wait.
					if (soundFlag) {
						StartCoroutine(SoundWait(0.1f));
					}
					Debug.Log(hit2d.transform.name);
				}
				if (hit2d.transform.tag == "Hart") {
					
					CurrentSound=HartPop;
					
					
					harts = PlayerPrefs.GetInt("harts");
					harts ++;
					PlayerPrefs.SetInt("harts", harts);
					
					hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
					
					
					Instantiate(HartFly,hit2d.transform.position, transform.rotation);

					if (soundFlag) {
						StartCoroutine(SoundWait(0.1f));
					}
					Debug.Log(hit2d.transform.name);
				}
				if (hit2d.transform.tag == "Freeze") {
					
					CurrentSound=FreezePop;
					
					
					frosts = PlayerPrefs.GetInt("frosts");
					frosts ++;
					PlayerPrefs.SetInt("frosts", frosts);
					
					hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
					if (soundFlag) {
						// Freeze, skull and time pops use a much shorter delay than the other
						// pops.
						StartCoroutine(SoundWait(0.001f));
					}
					Debug.Log(hit2d.transform.name);
				}
				if (hit2d.transform.tag == "X2") {
					
					CurrentSound=X2Pop;
					
					
					bosts = PlayerPrefs.GetInt("bosts");
					bosts ++;
					PlayerPrefs.SetInt("bosts", bosts);
					
					hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
					
					Instantiate(X2Fly,hit2d.transform.position, transform.rotation);

					if (soundFlag) {
						StartCoroutine(SoundWait(0.1f));
					}
					Debug.Log(hit2d.transform.name);
				}
				if (hit2d.transform.tag == "Scull") {
					
					CurrentSound=ScullPop;
					
					sculls = PlayerPrefs.GetInt("sculls");
					sculls ++;
					PlayerPrefs.SetInt("sculls", sculls);
					
					hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
					if (soundFlag) {
						StartCoroutine(SoundWait(0.001f));
					}
					Debug.Log(hit2d.transform.name);
				}
				// Unlike the other special tags, this one updates no saved counter.
				if (hit2d.transform.tag == "Ttime") {
					
					CurrentSound=TimePop;
					
					hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
					if (soundFlag) {
						StartCoroutine(SoundWait(0.001f));
					}
					Debug.Log(hit2d.transform.name);
				}
			}
			
		}
		
		else {
			// Touch handles only background and Ummy hits, always with Pop_A, and does not update
			// the saved miss counter.
			foreach(Touch touch in Input.touches)
			{
				if(touch.phase == TouchPhase.Began && Time.timeScale > 0) {
					
					
					
					hit2d = Physics2D.Raycast(camera.ScreenToWorldPoint(touch.position), Vector2.zero);
					if (hit2d.transform != null) {
						if (hit2d.transform.tag == "BeckGround") {
							
							CurrentSound=MissED;
							
							Instantiate(miss, hit2d.point, hit2d.transform.rotation);
							Instantiate(missEffect, hit2d.transform.position, transform.rotation);
							hit2d.transform.SendMessage("Missed", SendMessageOptions.DontRequireReceiver);
							
							StartCoroutine(SoundWait(0.1f));
						}
						
						if (hit2d.transform.tag == "Ummy") {
							
							CurrentSound=Pop_A;
							
							hit2d.transform.SendMessage("destroybuble", SendMessageOptions.DontRequireReceiver);
							if (soundFlag) {
								StartCoroutine(SoundWait(0.1f));
							}
							Debug.Log(hit2d.transform.name);
						}
					}
				}
			}
		}
		
	}
	
	
	IEnumerator SoundWait(float seconds)
	{
		// soundFlag is cleared first so overlapping pops don't queue extra sounds.
		soundFlag = false;
		
		//Yield execution of this coroutine 
		yield return new WaitForSeconds(seconds);
		
		audio.PlayOneShot(CurrentSound);
		
		// The window for the next pop sound reopens only after this clip has been started.
		soundFlag = true;
		
	}  
	
	
}
