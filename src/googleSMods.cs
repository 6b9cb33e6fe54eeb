/*
 * Gives Google Play Games sign-in, achievement and leaderboard calls to other scenes, without the
 * button handling or threshold checks of gogleS. Login only logs its result. Most achievements are
 * reported as fully unlocked through Social. One increment call and the sign-out call go through
 * PlayGamesPlatform directly, so activatePlugin must run first.
 */
using UnityEngine;
using GooglePlayGames;

public class googleSMods : MonoBehaviour 
{	
	public void activatePlugin()
	{
		PlayGamesPlatform.Activate();
	}
	
	public void loginToGoogle()
	{
		Social.localUser.Authenticate((bool success) =>
		                              {
			if(success){
				Debug.Log("You are logined in");
			}else{
				Debug.Log("Loged Failed for some rezon");
			}
		});
	}
	
	
	public void UnLogingGoogle()
	{
		((PlayGamesPlatform)Social.Active).SignOut();
	}
	
	// seria of achive unlocking
	public void AchiveFirstStart()
	{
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
	
	// seria of showes of lederboards and achives
	public void ShowAchievements()
	{
		Social.ShowAchievementsUI();
	}
	
	public void ShowLiderboards()
	{
		Social.ShowLeaderboardUI();
	}
	
	/// <summary>
	/// Adds one step to the incremental achievement through PlayGamesPlatform. The cast needs
	/// activatePlugin to have made it the active platform, and the callback ignores the result.
	/// </summary>
	public void AchiveHigerScore()
	{
		
		((PlayGamesPlatform)Social.Active).IncrementAchievement("ACHIEVEMENT_ID_HIGHER_SCORE", 1, (bool success) =>
		                                                        {
		});
	}
	
	// seria of reporting on lederboards
	public void ScoreToLederBoardNormal()
	{
		// Sends the stored renkedScore to the normal leaderboard. ScoreToLederBoardTime does the
		// same with timeScore.
		Social.ReportScore(PlayerPrefs.GetInt("renkedScore"), "LEADERBOARD_ID_NORMAL", (bool success) => {
			
		});
	}
	
	public void ScoreToLederBoardTime()
	{
		Social.ReportScore(PlayerPrefs.GetInt("timeScore"), "LEADERBOARD_ID_TIME", (bool success) => {
			
		});
	}
}
