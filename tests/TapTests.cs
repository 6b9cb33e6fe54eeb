/*
 * Checks what taps count: an empty-background tap records a miss with its effects and sound unless
 * the time scale is zero, each special bubble's tag raises its own PlayerPrefs tally without a
 * miss, and Sound set to false prints no sound.
 */
using UnityEngine;
using Xunit;

public class TapTests : GameTest
{
	[Fact]
	public void ABackgroundTapCountsAMissUnlessPlayIsStopped()
	{
		Load("normal", false);
		Program.Tap(50f, 700f);
		Program.Wait(0.2f);
		Assert.Equal(1, PlayerPrefs.GetInt("misses"));
		Assert.NotNull(GameObject.Find("miss(Clone)"));
		Assert.NotNull(GameObject.Find("missEffect(Clone)"));
		// Sound was cleared by the base constructor, so an unset setting still plays.
		Assert.Equal(1, Printed("sound: MissED"));
		Time.timeScale = 0;
		// With time stopped the same tap must not add to the tally.
		Program.Tap(50f, 700f);
		Assert.Equal(1, PlayerPrefs.GetInt("misses"));
	}

	[Fact]
	public void EachTagPopsItsBubbleAndCountsItsTally()
	{
		Load("normal", false);
		Spawner spawner = Spawner<Spawner>();
		GameObject[] bubbles = { Spawn(spawner.Bubbles_Bad), null, null, null };
		TapOn(bubbles[0]);
		TapOn(bubbles[1] = Spawn(spawner.Bubbles_Health));
		Assert.NotNull(GameObject.Find("HartFly(Clone)"));
		TapOn(bubbles[2] = Spawn(spawner.Bubbles_X2));
		Assert.NotNull(GameObject.Find("X2Fly(Clone)"));
		TapOn(bubbles[3] = Spawn(spawner.Bubbles_Frost));
		Program.Wait(0.2f);
		foreach (string tally in new[] { "sculls", "harts", "bosts", "frosts" })
			Assert.Equal(1, PlayerPrefs.GetInt(tally));
		foreach (GameObject bubble in bubbles)
			Assert.Null(GameObject.Find(bubble.name));
		Assert.Equal(0, PlayerPrefs.GetInt("misses"));
		// One sound per tapped bubble: four taps, four sounds.
		Assert.Equal(4, Printed("sound: "));
	}

	[Fact]
	public void SoundFalseSilencesThePops()
	{
		PlayerPrefs.SetString("Sound", "false");
		Load("normal", false);
		TapOn(Spawn(Spawner<Spawner>().CommonBuble_02));
		Program.Wait(0.2f);
		Assert.Equal(0, Printed("sound: "));
	}
}
