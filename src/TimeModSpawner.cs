/*
 * Spawns one random bubble prefab at a time at this object's position and rotation, on a timer.
 * Start builds a fixed 45-slot weighted table from the prefab fields. Update starts the wait
 * coroutine whenever spawnFlag is set. The coroutine clears the flag at once, so only one wait
 * runs at a time, then spawns a bubble and sets the flag again. Before each spawn it reads the
 * manager's X2destroy flag to choose what the single X2 slot holds.
 */
using UnityEngine;
using System.Collections;

public class TimeModSpawner : MonoBehaviour {
	
	public GameObject TimeModgameManager;
	TimeModGameManager TMGman;

	public GameObject CommonBuble_01;
	public GameObject CommonBuble_02;
	public GameObject CommonBuble_03;
	public GameObject CommonBuble_04;
	public GameObject CommonBuble_05;
	public GameObject CommonBuble_06;
	public GameObject CommonBuble_07;
	public GameObject CommonBuble_08;
	public GameObject Bubbles_Bad;
	public GameObject Bubbles_X2;
	public GameObject Bubbles_Time;

	// list for needed buble
	public GameObject[] bubbleArray;

	Transform spawnPoint;
	
	bool spawnFlag = true;
	float timeToNextSpawn = 1f;

	// Use this for initialization
	void Start () {
		TimeModgameManager = GameObject.FindGameObjectWithTag("GameManager");
		TMGman = TimeModgameManager.GetComponent<TimeModGameManager>();
		spawnPoint = transform;


		// Repeats act as weights. Of the 45 slots, 11 hold Bubbles_Bad, one Bubbles_Time, one
		// Bubbles_X2 and 32 a common bubble, so a spawn is bad with chance 11/45, about 24%.
		// Anything the inspector put in bubbleArray is replaced here.
		bubbleArray = new GameObject[45];

		bubbleArray[0] = CommonBuble_01;
		bubbleArray[1] = CommonBuble_02;
		bubbleArray[2] = CommonBuble_03;
		bubbleArray[3] = CommonBuble_04;
		bubbleArray[4] = CommonBuble_05;
		bubbleArray[5] = CommonBuble_06;
		bubbleArray[6] = CommonBuble_07;
		bubbleArray[7] = CommonBuble_08;
		bubbleArray[8] = CommonBuble_01;
		bubbleArray[9] = Bubbles_Bad;
		bubbleArray[10] = Bubbles_X2;
		bubbleArray[11] = CommonBuble_02;
		bubbleArray[12] = CommonBuble_03;
		bubbleArray[13] = CommonBuble_04;
		bubbleArray[14] = CommonBuble_05;
		bubbleArray[15] = CommonBuble_06;
		bubbleArray[16] = Bubbles_Time;
		bubbleArray[17] = Bubbles_Bad;
		bubbleArray[18] = Bubbles_Bad;
		bubbleArray[19] = Bubbles_Bad;
		bubbleArray[20] = Bubbles_Bad;
		bubbleArray[21] = Bubbles_Bad;
		bubbleArray[22] = CommonBuble_01;
		bubbleArray[23] = CommonBuble_02;
		bubbleArray[24] = CommonBuble_03;
		bubbleArray[25] = CommonBuble_04;
		bubbleArray[26] = CommonBuble_05;
		bubbleArray[27] = CommonBuble_06;
		bubbleArray[28] = CommonBuble_07;
		bubbleArray[29] = CommonBuble_08;
		bubbleArray[30] = CommonBuble_01;
		bubbleArray[31] = Bubbles_Bad;
		bubbleArray[32] = Bubbles_Bad;
		bubbleArray[33] = Bubbles_Bad;
		bubbleArray[34] = Bubbles_Bad;
		bubbleArray[35] = Bubbles_Bad;
		bubbleArray[36] = CommonBuble_01;
		bubbleArray[37] = CommonBuble_02;
		bubbleArray[38] = CommonBuble_03;
		bubbleArray[39] = CommonBuble_04;
		bubbleArray[40] = CommonBuble_05;
		bubbleArray[41] = CommonBuble_06;
		bubbleArray[42] = CommonBuble_07;
		bubbleArray[43] = CommonBuble_08;
		bubbleArray[44] = CommonBuble_01;

	}
	
	// Update is called once per frame
	void Update () {
		if (spawnFlag)
		{
			StartCoroutine(wait(timeToNextSpawn));
		}

	}
	
	// create time delay
	IEnumerator wait(float seconds)
	{
		spawnFlag = false;
		
		// This sets the delay for the next spawn only, because this wait uses the seconds
		// argument. The first spawn therefore comes after the initial 1 second.
		timeToNextSpawn = Random.Range(1, 0.5f);
		
		yield return new WaitForSeconds(seconds);

		if(TMGman.X2destroy == true) // if in previous time was spawned extra-bebuble - we remove possibility to spawn it again
		{				
			// Slot 10 is the only X2 slot. Rewriting it before every spawn keeps X2 bubbles out
			// while X2destroy is set and brings them back once it clears.
			bubbleArray[10] = CommonBuble_01;
				
		}else{
			bubbleArray[10] = Bubbles_X2;
		}


		//spavning bubble
		Instantiate(bubbleArray[Random.Range(0,bubbleArray.Length)], spawnPoint.position, spawnPoint.rotation);

		// The flag is set only after Instantiate, so the next Update starts the next wait. The int
		// overload of Random.Range excludes its upper bound, so the pick above covers slots 0 to
		// 44.
		spawnFlag = true;
	}
}
