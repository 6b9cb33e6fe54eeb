/*
 * Drives the loader and menu scenes, and the googleSMods calls from the normal scene, checking
 * sign-in timing, the saved _isLoginToGoogle flag, which buttons follow it, achievements unlocked
 * from saved tallies at start, and the disable-ads button. Each test loads a scene through Load,
 * waits or clicks by object name, then reads back objects, PlayerPrefs and the printed console
 * text.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashLoadsTheMainMenuAfterThreeSeconds()
	{
		Load("loader", false);
		// Load already waited 0.1, so 2.9 seconds have passed here and the menu must not yet
		// exist; after the next wait it is 3.2.
		Program.Wait(2.8f);
		Assert.Null(GameObject.Find("MenuManager"));
		Program.Wait(0.3f);
		Assert.NotNull(Get<gogleS>("MenuManager"));
	}

	[Fact]
	public void PlayGamesSignsInThreeSecondsAfterTheMenuStarts()
	{
		Load("mainMenu", false);
		// Same bracket as the splash test: 2.9 seconds after the load the user is still signed
		// out, 3.2 seconds after it signed in.
		Program.Wait(2.8f);
		Assert.False(Social.localUser.authenticated);
		Program.Wait(0.3f);
		Assert.True(Social.localUser.authenticated);
		Assert.Equal("true", PlayerPrefs.GetString("_isLoginToGoogle"));
	}

	[Fact]
	public void AchievementsAndLeaderboardButtonsFollowTheSignIn()
	{
		Load("mainMenu", false);
		Assert.Equal(UIButtonColor.State.Disabled, Get<UIButton>("BAchive").state);
		Assert.False(Get<BoxCollider>("BLnormal").enabled);
		Program.Click("Login");
		Assert.Equal("true", PlayerPrefs.GetString("_isLoginToGoogle"));
		Assert.Equal(UIButtonColor.State.Normal, Get<UIButton>("BLnormal").state);
		Assert.True(Get<BoxCollider>("BAchive").enabled);
		Program.Click("Logout");
		Assert.Equal("false", PlayerPrefs.GetString("_isLoginToGoogle"));
		Assert.Equal(UIButtonColor.State.Disabled, Get<UIButton>("BAchive").state);
		Assert.False(Get<BoxCollider>("BLnormal").enabled);
	}

	[Fact]
	public void TalliesAndBestScoresOverTheirBoundsUnlockAchievementsAtStart()
	{
		// Each value sits one past its bound except harts, which sits on it, so hearts should
		// unlock nothing; 101 skulls also stays short of the thousand.
		PlayerPrefs.SetInt("sculls", 101);
		PlayerPrefs.SetInt("harts", 100);
		PlayerPrefs.SetInt("misses", 1001);
		PlayerPrefs.SetInt("timeScore", 30001);
		Load("mainMenu", true);
		Assert.Equal(1, Printed("achievement ACHIEVEMENT_ID_TAP_100_SKULLS"));
		Assert.Equal(0, Printed("ACHIEVEMENT_ID_TAP_1000_SKULLS"));
		Assert.Equal(0, Printed("HEARTS"));
		Assert.Equal(1, Printed("achievement ACHIEVEMENT_ID_1000_MISSES"));
		Assert.Equal(1, Printed("achievement ACHIEVEMENT_ID_ABOVE_30000_POINTS_TIME"));
		Program.Click("BAchive");
		Assert.Equal(1, Printed("achievements: ACHIEVEMENT_ID_TAP_100_SKULLS"));
	}

	[Fact]
	public void ModeCallsReportOnlyWhileSignedIn()
	{
		Load("normal", false);
		googleSMods mods = Get<googleSMods>("MenuManager");
		// Signed out after the load, so this report must print nothing.
		mods.AchiveHigerScore();
		Assert.Equal(0, Printed("ACHIEVEMENT_ID_HIGHER_SCORE"));
		mods.loginToGoogle();
		mods.AchiveHigerScore();
		Program.Click("Achievements");
		Assert.Equal(1, Printed("achievements: ACHIEVEMENT_ID_HIGHER_SCORE"));
		mods.UnLogingGoogle();
		Assert.False(Social.localUser.authenticated);
	}

	[Fact]
	public void DisableAdsStaysUnpaidAndTheButtonFollowsTheSetting()
	{
		Load("mainMenu", false);
		Program.Click("DAds");
		Assert.Equal(1, Printed("purchase of disable_ads01 failed: unpaid"));
		// A failed purchase must leave the setting unset.
		Assert.Equal("", PlayerPrefs.GetString("DisableADS"));
		Assert.Equal(UIButtonColor.State.Normal, Get<UIButton>("DAds").state);
		PlayerPrefs.SetString("DisableADS", "true");
		Program.Wait(0.1f);
		Assert.Equal(UIButtonColor.State.Disabled, Get<UIButton>("DAds").state);
		Assert.False(Get<BoxCollider>("DAds").enabled);
		PlayerPrefs.SetString("DisableADS", "false");
		Program.Wait(0.1f);
		Assert.True(Get<BoxCollider>("DAds").enabled);
	}
}
