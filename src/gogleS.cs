/*
 * Handles Google Play Games sign-in, achievements and leaderboards for the menu. Start compares
 * stored PlayerPrefs counters with fixed thresholds and reports each achievement whose threshold
 * is passed. Update enables the two linked buttons and their colliders only while the local user
 * is authenticated. Login and logout record the result in the "_isLoginToGoogle" pref and in
 * is_login. Every achievement method reports full progress, and the leaderboard methods send the
 * stored best scores.
 */
using UnityEngine;
using GooglePlayGames;

public class gogleS : MonoBehaviour 
{
	public bool is_login = false;
	bool flag = true;
	bool flag2 = true;
	
	public GameObject BAchive;
	public GameObject BLnormal;
	
	UIButton Achive;
	UIButton Normal;
	
	BoxCollider boxAchive;
	BoxCollider boxNormal;
	
	void Start()
	{
		Achive = BAchive.GetComponent<UIButton>();
		Normal = BLnormal.GetComponent<UIButton>();
		boxAchive = BAchive.GetComponent<BoxCollider>();
		boxNormal = BLnormal.GetComponent<BoxCollider>();
		// serias of achivements
		if(PlayerPrefs.GetInt("sculls") > 100)
		{
			// Checks use a strict >, so 100 skulls unlocks nothing and 101 does. The tiers are
			// independent, so a count of 1200 reports both the 100 and the 1000 achievement. A
			// missing key reads as 0 and reports nothing. These reports are sent on every Start,
			// whatever the current login state.
			AchiveTap100Sculls();
			
		}
		if(PlayerPrefs.GetInt("sculls") > 1000)
		{
			AchiveTap1000Sculls();
		}
		
		if(PlayerPrefs.GetInt("sculls") > 5000)
		{
			AchiveTap5000Sculls();
		}
		
		if(PlayerPrefs.GetInt("harts") > 100)
		{
			AchiveTap100Harts();
			
		}
		if(PlayerPrefs.GetInt("harts") > 1000)
		{
			AchiveTap1000Harts();
		}
		
		if(PlayerPrefs.GetInt("harts") > 5000)
		{
			AchiveTap5000Harts();
		}
		
		if(PlayerPrefs.GetInt("frosts") > 100)
		{
			AchiveTap100Frosts();
			
		}
		if(PlayerPrefs.GetInt("frosts") > 1000)
		{
			AchiveTap1000Frosts();
		}
		
		if(PlayerPrefs.GetInt("frosts") > 5000)
		{
			AchiveTap5000Frosts();
		}
		
		if(PlayerPrefs.GetInt("bosts") > 100)
		{
			AchiveTap100Boosts();
			
		}
		if(PlayerPrefs.GetInt("bosts") > 1000)
		{
			AchiveTap1000Boosts();
		}
		
		if(PlayerPrefs.GetInt("bosts") > 5000)
		{
			AchiveTap5000Boosts();
		}
		
		// Misses have a single tier, at more than 1000.
		if(PlayerPrefs.GetInt("misses") > 1000)
		{
			Achive1000Misses();
			
		}
		// renkedScore and timeScore are the same prefs that ScoreToLederBoardNormal and
		// ScoreToLederBoardTime submit.
		if(PlayerPrefs.GetInt("renkedScore") > 3000)
		{
			AchiveAbove3000PointsNormal();
			
		}
		if(PlayerPrefs.GetInt("renkedScore") > 10000)
		{
			AchiveAbove10000PointsNormal();
		}
		if(PlayerPrefs.GetInt("renkedScore") > 30000)
		{
			AchiveAbove30000PointsNormal();
		}
		
		if(PlayerPrefs.GetInt("timeScore") > 3000)
		{
			AchiveAbove3000PointsTime();
			
		}
		if(PlayerPrefs.GetInt("timeScore") > 10000)
		{
			AchiveAbove10000PointsTime();
		}
		if(PlayerPrefs.GetInt("timeScore") > 30000)
		{
			AchiveAbove30000PointsTime();
		}
		
	}
	
	/// <summary>
	/// The button state is recomputed from authentication every frame. Whatever the login callbacks
	/// set is overwritten on the next frame, so the shown state tracks Social.localUser.
	/// </summary>
	void Update()
	{
		if (Social.localUser.authenticated == true)
		{
			Achive.state = UIButtonColor.State.Normal;
			Normal.state = UIButtonColor.State.Normal;
			boxAchive.enabled = true;
			boxNormal.enabled = true;
		}else if (Social.localUser.authenticated == false)
		{
			Achive.state = UIButtonColor.State.Disabled;
			Normal.state = UIButtonColor.State.Disabled;
			boxAchive.enabled = false;
			boxNormal.enabled = false;
		}
	}
	/// <summary>
	/// This makes Play Games the active Social platform. UnLogingGoogle casts Social.Active to
	/// PlayGamesPlatform, so the cast throws if this has not run first.
	/// </summary>
	public void activatePlugin()
	{
		PlayGamesPlatform.Activate();
	}
	
	public void loginToGoogle()
	{
		// The callback runs when authentication finishes. It stores "true" or "false" under
		// "_isLoginToGoogle", mirrors the result in is_login, and sets the buttons to match.
		Social.localUser.Authenticate((bool success) =>
		                              {
			if(success){
				PlayerPrefs.SetString("_isLoginToGoogle", "true");
				is_login = true;
				Achive.state = UIButtonColor.State.Normal;
				Normal.state = UIButtonColor.State.Normal;
				boxAchive.enabled = true;
				boxNormal.enabled = true;
				Debug.Log("You are logined in");
				
			}else{
				PlayerPrefs.SetString("_isLoginToGoogle", "false");
				is_login = false;
				Achive.state = UIButtonColor.State.Disabled;
				Normal.state = UIButtonColor.State.Disabled;
				boxAchive.enabled = false;
				boxNormal.enabled = false;
				
				Debug.Log("Loged Failed for some rezon");
			}
		});
	}
	
	/// <summary>
	/// Clears the pref, is_login and the buttons at once instead of waiting for Update to see that
	/// the user is signed out.
	/// </summary>
	public void UnLogingGoogle()
	{
		((PlayGamesPlatform)Social.Active).SignOut();
		PlayerPrefs.SetString("_isLoginToGoogle", "false");
		is_login = false;
		Achive.state = UIButtonColor.State.Disabled;
		Normal.state = UIButtonColor.State.Disabled;
		boxAchive.enabled = false;
		boxNormal.enabled = false;
	}

	// seria of achive unlocking
	public void AchiveFirstStart()
	{
		// 100.0 reports the achievement as fully unlocked. The callback ignores success, so a
		// failed report is neither retried nor logged.
		Social.ReportProgress("ACHIEVEMENT_ID_FIRST_START", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchivePlayNormal()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_PLAY_NORMAL", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchivePlayTime()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_PLAY_TIME", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchivePlayBaby()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_PLAY_BABY", 100.0f, (bool success) => {
			
		});
	}

	public void AchiveTap100Sculls()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_100_SKULLS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap1000Sculls()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_1000_SKULLS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap5000Sculls()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_5000_SKULLS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap100Harts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_100_HEARTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap1000Harts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_1000_HEARTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap5000Harts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_5000_HEARTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap100Frosts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_100_FROSTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap1000Frosts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_1000_FROSTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap5000Frosts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_5000_FROSTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap100Boosts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_100_BOOSTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap1000Boosts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_1000_BOOSTS", 100.0f, (bool success) => {
			
		});
	}
	
	public void AchiveTap5000Boosts()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_TAP_5000_BOOSTS", 100.0f, (bool success) => {
			
		});
	}

	public void Achive1000Misses()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_1000_MISSES", 100.0f, (bool success) => {
			
		});
	}

	public void AchiveAbove3000PointsNormal()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_3000_POINTS", 100.0f, (bool success) => {
			
		});
	}
	public void AchiveAbove10000PointsNormal()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_10000_POINTS_NORMAL", 100.0f, (bool success) => {
			
		});
	}
	public void AchiveAbove30000PointsNormal()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_30000_POINTS_NORMAL", 100.0f, (bool success) => {
			
		});
	}

	public void AchiveAbove3000PointsTime()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_3000_POINTS", 100.0f, (bool success) => {
			
		});
	}
	public void AchiveAbove10000PointsTime()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_10000_POINTS_TIME", 100.0f, (bool success) => {
			
		});
	}
	public void AchiveAbove30000PointsTime()
	{
		Social.ReportProgress("ACHIEVEMENT_ID_ABOVE_30000_POINTS_TIME", 100.0f, (bool success) => {
			
		});
	}

	// seria of showes of lederboards and achives
	public void ShowAchievements()
	{
		// These open the platform's built-in achievement and leaderboard screens.
		Social.ShowAchievementsUI();
	}
	
	public void ShowLiderboards()
	{
		Social.ShowLeaderboardUI();
	}
	
	// seria of reporting on lederboards
	public void ScoreToLederBoardNormal()
	{
		// Submits whatever renkedScore holds, which is 0 if the pref was never written.
		Social.ReportScore(PlayerPrefs.GetInt("renkedScore"), "LEADERBOARD_ID_NORMAL", (bool success) => {
			
		});
	}
	
	public void ScoreToLederBoardTime()
	{
		Social.ReportScore(PlayerPrefs.GetInt("timeScore"), "LEADERBOARD_ID_TIME", (bool success) => {
			
		});
	}
}
