/*
 * Runs the timed game mode. It counts LvlTime down each frame, mirrors time, score and best score
 * into NGUI labels, and sets MowementForse and SpawnTimeMax by score band. When time reaches zero
 * it ends the round. PlusTime and X2 are public hooks. X2 opens a 4-second window in which isX2
 * and X2destroy are true.
 */
using UnityEngine;
using System.Collections;

public class TimeModGameManager : MonoBehaviour {
	

	public int Score;
	public int Lifes;
	public int MowementForse;
	public float LvlTime;
	public int LvlTimeInt;
	public bool X2destroy = false;
	
	public GameObject GameOwerMenu;
	public GameObject pauseMenu;
	public GameObject mainUiMenu;
	public GameObject X2Lable;
	
	
	public UILabel UiTime;
	public float timescale1;
	public UILabel UiScore;
	public UILabel GameScore;
	public UILabel HigestScore;
	
	public AudioClip ScoreWindov;
	
	public bool isX2 = false;
	
	public float SpawnTimeMax;
	
	
	public GameObject MenuManager;
	private  googleSMods GSMods;
	
	
	
	
	
	bool GOflag = true;
	bool scoreFlag = true;
	bool X2flag = true;
	bool flag = true;
	
	void Start () {
		
		scoreFlag = true;
		
		GSMods = MenuManager.GetComponent <googleSMods>();
	
		
		Score = 0;
		Lifes = 5;
		LvlTime = 60;
		MowementForse = 2;
		
		SpawnTimeMax = 5;
		
		
		
		
	}
	
	
	void Update () {
		
		if(isX2)
			X2Lable.SetActive(true);
		else
			X2Lable.SetActive(false);
		
		
		
		if(Score < 0)
			Score = 0;
			
		// Time.deltaTime follows timeScale, so the countdown stops once game over sets it to 0. A
		// value of 59.6 displays as 60.
		LvlTime -= Time.deltaTime;
		LvlTimeInt =Mathf.RoundToInt(LvlTime);
		
		UiTime.text = LvlTimeInt.ToString();
		UiScore.text = Score.ToString();
		
		GameScore.text = Score.ToString();
		HigestScore.text = PlayerPrefs.GetInt("timeScore").ToString();
		
		timescale1 = Time.timeScale;
		// This keeps the physics step proportional to the time scale.
		Time.fixedDeltaTime = 0.02F * Time.timeScale;
		
		// Game-over handling runs every frame after time expires. Its flags keep the sound and
		// leaderboard submission from repeating.
		gameOwer();
		

		
		// The bands use strict bounds. Scores of 1 to 500, exact boundaries such as 3000, and
		// scores of 30000 or more match no branch and keep the previous values.
		if(Score <= 0 )
		{
			
			
			MowementForse = 3;
			SpawnTimeMax = 5;
			

		}
		else if(Score > 500 && Score < 3000)
		{
			MowementForse = 4;
			SpawnTimeMax = 4.5f;
			
		}
		else if(Score > 3000 && Score < 4000)
		{
			
			
			MowementForse = 5;			
			SpawnTimeMax = 4;
		}
		else if(Score > 4000 && Score < 5000)
		{	
			
			MowementForse = 7;
			SpawnTimeMax = 3.5f;
		}
		else if(Score > 5000 && Score < 8000)
		{
			
			
			MowementForse = 10;
			SpawnTimeMax = 3;
		}
		else if(Score >8000 && Score < 13000)
		{
			MowementForse = 14;
			SpawnTimeMax = 2.5f;
		}
		else if(Score >13000 && Score <20000)
		{
			MowementForse = 18;			
			SpawnTimeMax = 2;
		}
		else if (Score >20000 && Score < 30000)
		{
			MowementForse = 20;
			SpawnTimeMax = 1.5f;
		}
		
		
			
		
		
		
		
		
		
		
		
	}
	
	public void PlusTime()
	{
		
		
		LvlTime+=5f;
		
		
	}
	
	public void X2()
	{
		
		// While a window is active, further calls are ignored and do not extend it.
		if(X2flag)
		StartCoroutine(X2wait(4));
		
		
	}
	
	
	
	void gameOwerSound()
	{
		if(GOflag)
				
				if( PlayerPrefs.GetString("Sound") =="true" )
			{
			gameObject.audio.PlayOneShot(ScoreWindov);
			// The flag is cleared only when the sound actually plays.
			GOflag = false;
			}	
	}
	
	void gameOwer()
	{
		if(LvlTime <= 0)
		{
			gameOwerSound();
			
			
			// The stored best score is replaced only by a strictly higher one.
			if(Score > PlayerPrefs.GetInt("timeScore"))
				PlayerPrefs.SetInt("timeScore", Score);
			
			Time.timeScale = 0;
			
			if(scoreFlag)
			{
				GSMods.ScoreToLederBoardTime();
				scoreFlag = false;
			}

		
			
			NGUITools.SetActive(GameOwerMenu, true);
			NGUITools.SetActive(pauseMenu, false);
			NGUITools.SetActive(mainUiMenu, false);
			
			
			
		}
		
		
	}
	
	IEnumerator X2wait(float seconds)
	{
		X2flag = false;
		isX2 = true;
		X2destroy = true;
		yield return new WaitForSeconds(seconds);
		
		
		X2destroy = false;
		X2flag = true;
		isX2 = false;
		
	}
}
