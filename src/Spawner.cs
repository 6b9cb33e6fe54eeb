/*
 * Spawns a randomly chosen bubble prefab at this object's own position and rotation, one spawn at
 * a time, after random delays. Start finds the GameManager-tagged object and fills an 18-slot
 * table from the prefab fields. Update starts the wait coroutine whenever spawnFlag is set. The
 * coroutine draws the next delay from the manager's SpawnTimeMax, waits, swaps some special slots
 * for a common bubble depending on game state, and then instantiates one entry.
 */
using UnityEngine;
using System.Collections;


public class Spawner : MonoBehaviour {
	
	public GameObject gameManager;
	GameManager Gman;
	
	public GameObject CommonBuble_01;
	public GameObject CommonBuble_02;
	public GameObject CommonBuble_03;
	public GameObject CommonBuble_04;
	public GameObject CommonBuble_05;
	public GameObject CommonBuble_06;
	public GameObject CommonBuble_07;
	public GameObject Bubbles_Health;
	public GameObject Bubbles_Frost;
	public GameObject Bubbles_Bad;
	public GameObject Bubbles_X2;
	public GameObject []bubbleArray;
	
	
	
	
	
	
	Transform spawnPoint;
	bool spawnFlag = true;
	float timeToNextSpawn = 1f;
	
	void Start () 
	{
		
		
		gameManager = GameObject.FindGameObjectWithTag ("GameManager");
		Gman = gameManager.GetComponent <GameManager>();
		
		
		spawnPoint = transform;
		
		
		
		// Each of the seven common prefabs fills two slots and each of the four specials fills
		// one. Any given special therefore has a 1 in 18 chance per spawn.
		bubbleArray = new GameObject[18];
		
		bubbleArray[0] = CommonBuble_01;
		bubbleArray[1] = CommonBuble_02;
		bubbleArray[2] = CommonBuble_03;
		bubbleArray[3] = CommonBuble_04;
		bubbleArray[4] = CommonBuble_05;
		bubbleArray[5] = CommonBuble_06;
		bubbleArray[6] = CommonBuble_07;
		bubbleArray[7] = Bubbles_Health;
		bubbleArray[8] = Bubbles_Frost;
		bubbleArray[9] = Bubbles_Bad;
		bubbleArray[10] = Bubbles_X2;
		
		bubbleArray[11] = CommonBuble_02;
		bubbleArray[12] = CommonBuble_03;
		bubbleArray[13] = CommonBuble_04;
		bubbleArray[14] = CommonBuble_05;
		bubbleArray[15] = CommonBuble_06;
		bubbleArray[16] = CommonBuble_07;
		bubbleArray[17] = CommonBuble_01;
		
		
		
	}
	
	
	
	void Update () 
	{
		
		
		
		// The coroutine clears spawnFlag before yielding and sets it after spawning, so only one
		// wait runs at a time.
		if(spawnFlag)
			
		
		StartCoroutine(wait (timeToNextSpawn));
		
		
	}
	
	IEnumerator wait(float seconds)
	{
		
		
		spawnFlag = false;
		// This delay is drawn now but used by the next spawn, since the current wait uses the
		// argument passed in. The first spawn waits the initial 1 second.
		timeToNextSpawn = Random.Range(1f, Gman.SpawnTimeMax);
		
		yield return new WaitForSeconds(seconds);
		
		// Each special slot falls back to CommonBuble_01 while its effect would be pointless or is
		// already active: full lives, an active X2 window, or frost.
		if(Gman.Lifes >= 5)
			bubbleArray[7] = CommonBuble_01;
		else
			bubbleArray[7] = Bubbles_Health;
		
		
		if(Gman.X2destroy)
			bubbleArray[10] = CommonBuble_01;
		else
			bubbleArray[10] = Bubbles_X2;
			
		
		if(Gman.isFrost)
			bubbleArray[8] = CommonBuble_01;
		else
			bubbleArray[8] = Bubbles_Frost;
		
			
		
		// The integer overload of Random.Range excludes the maximum, so the index is 0 to 17.
		Instantiate(bubbleArray[Random.Range(0,bubbleArray.Length)], spawnPoint.position, spawnPoint.rotation);
		
		
		
		
		spawnFlag = true;
		
	
	}
	
	
	
	
}
