using System;
using System.IO;
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from nothing kept, with what the game and the stand-ins print, and plays the
/// example's scenes as a player would.
/// </summary>
public abstract class GameTest
{
	StringWriter output = new StringWriter();

	protected GameTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Scenes.Register();
	}

	protected static void Load(string level, bool signedIn)
	{
		PlayGamesPlatform platform = PlayGamesPlatform.Activate();
		if (signedIn)
			Social.localUser.Authenticate(success => { });
		else
			platform.SignOut();
		Application.LoadLevel(level);
		Program.Wait(0.1f);
	}

	protected static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	// The scene's spawner, taken out so that only the test's own bubbles come.
	protected static T Spawner<T>() where T : Component
	{
		T spawner = Get<T>("Spawner");
		UnityEngine.Object.Destroy(spawner.gameObject, 0f);
		return spawner;
	}

	// A copy of the prefab in front of the others, grown for a moment.
	protected static GameObject Spawn(GameObject prefab)
	{
		GameObject bubble = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(1.5f, 2f, -1f), new Quaternion());
		Program.Wait(0.2f);
		return bubble;
	}

	protected static void TapOn(GameObject go)
	{
		Vector3 at = Get<Camera>("Camera").WorldToScreenPoint(go.transform.position);
		Program.Tap(at.x, at.y);
		Program.Wait(0.1f);
	}

	protected int Printed(string text)
	{
		string printed = output.ToString();
		int count = 0;
		for (int at = printed.IndexOf(text); at >= 0; at = printed.IndexOf(text, at + 1))
			count++;
		return count;
	}
}
