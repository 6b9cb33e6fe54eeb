/*
 * Plays the normal, time and baby scenes through taps and waits, checking scoring by bubble value,
 * lives, the X2 and frost timers, the spawner's swaps of special bubbles, the time-mode countdown
 * and the single game over with its saved score and leaderboard report. Most tests remove the
 * scene's spawner and place their own bubbles, so each tap hits a known prefab.
 */
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	[Fact]
	public void NormalModeScoresBubblesBySizeAndEndsOnceWhenTheLivesAreGone()
	{
		PlayerPrefs.SetString("Sound", "true");
		Load("normal", true);
		GameManager manager = Get<GameManager>("GameManager");
		GameObject bubble = null;
		// Polls up to 100 times every 0.1 seconds, so the spawner has ten seconds to produce its
		// first common bubble.
		for (int i = 0; i < 100 && bubble == null; i++)
		{
			Program.Wait(0.1f);
			foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject)))
				if (go.name.StartsWith("CommonBuble_"))
					bubble = go;
		}
		Program.Wait(0.2f);
		TapOn(bubble);
		Assert.True(manager.Score > 0);
		Assert.Equal(bubble.GetComponent<itams>().ItemValue, manager.Score);
		// Five bad bubbles should then take 100 points and one life each: 1000 becomes 500 as the
		// five lives reach zero.
		manager.Score = 1000;
		Spawner spawner = Spawner<Spawner>();
		for (int i = 0; i < 5; i++)
			TapOn(Spawn(spawner.Bubbles_Bad));
		Program.Wait(1f);
		Assert.Equal(0, manager.Lifes);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(500, PlayerPrefs.GetInt("renkedScore"));
		Assert.Equal(1, Printed("score 500 to LEADERBOARD_ID_NORMAL"));
		Assert.Equal(1, Printed("sound: ScoreWindov"));
		Assert.NotNull(GameObject.Find("GameOwerMenu"));
		Assert.Null(GameObject.Find("mainUiMenu"));
	}

	[Fact]
	public void BombsCostAndHeartsGiveUpToFiveLives()
	{
		Load("normal", false);
		GameManager manager = Get<GameManager>("GameManager");
		Spawner spawner = Spawner<Spawner>();
		manager.Score = 50;
		TapOn(Spawn(spawner.Bubbles_Bad));
		// The bad bubble costs 100 from 50, and the label shows the score held at 0 rather than
		// below.
		Assert.Equal(4, manager.Lifes);
		Assert.Equal("0", Get<UILabel>("UiScore").text);
		TapOn(Spawn(spawner.Bubbles_Health));
		TapOn(Spawn(spawner.Bubbles_Health));
		Assert.Equal(5, manager.Lifes);
		Assert.Equal(20, manager.Score);
	}

	[Fact]
	public void X2DoublesForFourSecondsAndASecondX2ChangesNothing()
	{
		Load("normal", false);
		GameManager manager = Get<GameManager>("GameManager");
		Spawner spawner = Spawner<Spawner>();
		TapOn(Spawn(spawner.Bubbles_X2));
		GameObject bubble = Spawn(spawner.CommonBuble_04);
		TapOn(bubble);
		Assert.Equal(2 * bubble.GetComponent<itams>().ItemValue, manager.Score);
		// Counting from the X2 tap, the waits reach 2.0 here, 2.2 when the second X2 is spawned
		// untapped, 3.8 at the true check and 4.1 at the false one.
		Program.Wait(1.6f);
		Spawn(spawner.Bubbles_X2);
		Program.Wait(1.6f);
		Assert.True(manager.isX2);
		Program.Wait(0.3f);
		Assert.False(manager.isX2);
		Assert.Null(GameObject.Find("Bubbles_X2(Clone)"));
		TapOn(Spawn(spawner.Bubbles_X2));
		Program.Wait(2f);
		Assert.True(manager.isX2);
	}

	[Fact]
	public void FrostSlowsTimeForFourSecondsAndASecondFrostChangesNothing()
	{
		Load("normal", false);
		Spawner spawner = Spawner<Spawner>();
		TapOn(Spawn(spawner.Bubbles_Frost));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(Get<SpriteRenderer>("FrostScreen").enabled);
		Program.Wait(2f);
		Spawn(spawner.Bubbles_Frost);
		// Half time scale: counted from the first tap, the waits reach 7.6 at the frost check and
		// 8.2 once time is back to 1, twice the four seconds.
		Program.Wait(5.3f);
		Assert.True(Get<GameManager>("GameManager").isFrost);
		Program.Wait(0.6f);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Get<SpriteRenderer>("FrostScreen").enabled);
		TapOn(Spawn(spawner.Bubbles_Frost));
		Program.Wait(2f);
		Assert.Equal(0.5f, Time.timeScale);
	}

	[Fact]
	public void SpawnerSwapsSpecialsForCommonBubblesWhileTheyWouldBeWasted()
	{
		Load("normal", false);
		GameManager manager = Get<GameManager>("GameManager");
		Spawner spawner = Get<Spawner>("Spawner");
		// Uses the scene's own spawner and starts both effects directly; slots 7, 8 and 10 should
		// hold the common bubble while full lives, frost or X2 would waste a heart, frost or X2
		// bubble.
		manager.X2();
		manager.Freeze();
		Program.Wait(2.2f);
		Assert.Same(spawner.CommonBuble_01, spawner.bubbleArray[7]);
		Assert.Same(spawner.CommonBuble_01, spawner.bubbleArray[8]);
		Assert.Same(spawner.CommonBuble_01, spawner.bubbleArray[10]);
		Program.Wait(6f);
		manager.Lifes = 4;
		Program.Wait(5.2f);
		Assert.Same(spawner.Bubbles_Health, spawner.bubbleArray[7]);
		Assert.Same(spawner.Bubbles_Frost, spawner.bubbleArray[8]);
		Assert.Same(spawner.Bubbles_X2, spawner.bubbleArray[10]);
	}

	[Fact]
	public void TimeModeCountsDownSixtySecondsToOneGameOver()
	{
		Load("time", true);
		TimeModGameManager manager = Get<TimeModGameManager>("GameManager");
		Program.Wait(1f);
		Assert.Equal("59", Get<UILabel>("UiTime").text);
		manager.Score = 300;
		// Load's 0.1 plus these waits makes 59.9 seconds, still running; one more second passes
		// sixty and stops time.
		Program.Wait(58.8f);
		Assert.Equal(1f, Time.timeScale);
		Program.Wait(1f);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(300, PlayerPrefs.GetInt("timeScore"));
		Assert.Equal(1, Printed("score 300 to LEADERBOARD_ID_TIME"));
		Assert.NotNull(GameObject.Find("GameOwerMenu"));
		Program.Click("Menu");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(Get<gogleS>("MenuManager"));
	}

	[Fact]
	public void TimeBubblesAddFiveSecondsAndBadBubblesCostAHundred()
	{
		Load("time", false);
		TimeModGameManager manager = Get<TimeModGameManager>("GameManager");
		TimeModSpawner spawner = Spawner<TimeModSpawner>();
		manager.Score = 150;
		TapOn(Spawn(spawner.Bubbles_Bad));
		Assert.Equal(50, manager.Score);
		float before = manager.LvlTime;
		TapOn(Spawn(spawner.Bubbles_Time));
		// The 5 seconds gained, less the 0.3 that Spawn and TapOn wait, leaves 4.7 over the
		// earlier reading.
		Assert.True(manager.LvlTime > before + 4.5f);
	}

	[Fact]
	public void BabyModeTurnsATappedBubbleIntoItsFruit()
	{
		Load("baby", false);
		Spawner spawner = Spawner<Spawner>();
		TapOn(Spawn(spawner.CommonBuble_03));
		Assert.NotNull(GameObject.Find("Frut_03(Clone)"));
		Assert.Null(GameObject.Find("BBuble_03(Clone)"));
		Assert.Equal(1, Printed("sound: BublePop_"));
	}
}
