/*
 * Registers a builder for each scene name in Application.levels and builds each scene from new
 * objects carrying the game's scripts, wiring their public fields by direct assignment or by
 * reflection through Fill. Play builds the objects every play mode shares and returns the manager;
 * Ranked and TimeMode then add the camera's shooting script, a spawner and its bubble prefabs. The
 * order matters: Play must run first because the camera that Shooting and Ranked look up is made
 * there. Prefabs come from GameObject.Prefab, so they stay outside the scene and are only used as
 * templates.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code from the real scripts as Unity would load them, and registered
/// so that Application.LoadLevel builds them.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Application.levels["loader"] = () => new GameObject("Loader").AddComponent<mainMenuLoader>();
		Application.levels["mainMenu"] = MainMenu;
		Application.levels["normal"] = () => Ranked(false);
		Application.levels["baby"] = () => Ranked(true);
		Application.levels["time"] = TimeMode;
	}

	static void MainMenu()
	{
		GameObject manager = new GameObject("MenuManager");
		manager.AddComponent<StartGoogleServises>();
		gogleS google = manager.AddComponent<gogleS>();
		billingManager billing = manager.AddComponent<billingManager>();
		AdMobTurnedOff ads = manager.AddComponent<AdMobTurnedOff>();
		google.BAchive = Button("BAchive", google.ShowAchievements);
		google.BLnormal = Button("BLnormal", google.ShowLiderboards);
		Button("Login", google.loginToGoogle);
		Button("Logout", google.UnLogingGoogle);
		ads.DAds = Button("DAds", billing.PurchaiseDisableAds);
		// Each mode button reports its achievement first and then asks for the level, which is
		// built only after the current frame ends.
		Button("Normal", () => { google.AchivePlayNormal(); Application.LoadLevel("normal"); });
		Button("Time", () => { google.AchivePlayTime(); Application.LoadLevel("time"); });
		Button("Baby", () => { google.AchivePlayBaby(); Application.LoadLevel("baby"); });
	}

	// The normal mode, or with baby the baby mode: its spawner's slots hold BBuble_01..11 and a tap
	// turns them into fruit.
	static void Ranked(bool baby)
	{
		GameManager manager = Play<GameManager>();
		manager.UiLifes = Label("UiLifes");
		// Find sees only active scene objects, so this works only because Play made the camera
		// just before.
		GameObject camera = GameObject.Find("Camera");
		Spawner spawner = new GameObject("Spawner").AddComponent<Spawner>();
		spawner.transform.position = new Vector3(0f, -3f, 0f);
		// AddComponent returns the sprite renderer, and its gameObject is used to put frostscreen
		// on the same object.
		new GameObject("FrostScreen").AddComponent<SpriteRenderer>().gameObject.AddComponent<frostscreen>();
		if (baby)
		{
			BModShooting shoot = camera.AddComponent<BModShooting>();
			Fill(shoot, Clip, "BublePop_A", "BublePop_B", "BublePop_C");
			// The lambda turns each field name into a sprite-only prefab, giving the fields
			// Frut_01 to Frut_13.
			Fill(shoot, name => Prefab<SpriteRenderer>(name), Numbered("Frut_", 13));
			int slot = 0;
			// The lambda ignores the field name and hands out the BBuble names in the order Fill
			// walks the list. The seven CommonBuble fields get BBuble_01 to 07, Bubbles_Health
			// gets 08, Frost gets 09, Bad gets 10 and X2 gets 11. All of them are tagged Ummy at
			// scale 1.
			Fill(spawner, name => Prefab<itams>(Numbered("BBuble_", 11)[slot++], "Ummy", 1f), "CommonBuble_01", "CommonBuble_02", "CommonBuble_03", "CommonBuble_04", "CommonBuble_05", "CommonBuble_06", "CommonBuble_07", "Bubbles_Health", "Bubbles_Frost", "Bubbles_Bad", "Bubbles_X2");
			// Returning here leaves out the normal shooting script and the special bubble prefabs
			// set below.
			return;
		}
		Shooting(camera);
		// Scale comes from the last digit of the name: CommonBuble_03 gives 0.6 + 0.1 * 3 = 0.9,
		// and CommonBuble_07 gives 1.3.
		Fill(spawner, name => Prefab<itams>(name, "Ummy", 0.6f + 0.1f * (name[name.Length - 1] - '0')), Numbered("CommonBuble_", 7));
		spawner.Bubbles_Health = Prefab<itams_life>("Bubbles_Health", "Hart", 1f);
		spawner.Bubbles_Frost = Prefab<itams_frost>("Bubbles_Frost", "Freeze", 1f);
		spawner.Bubbles_Bad = Prefab<itams_bomb>("Bubbles_Bad", "Scull", 1f);
		// The missEffect prefab has no tag, so it gets no body or collider.
		spawner.Bubbles_Bad.GetComponent<itams_bomb>().missEffect = Prefab<missefect>("missEffect");
		spawner.Bubbles_X2 = Prefab<itamsX2>("Bubbles_X2", "X2", 1f);
	}

	static void TimeMode()
	{
		TimeModGameManager manager = Play<TimeModGameManager>();
		manager.UiTime = Label("UiTime");
		Shooting(GameObject.Find("Camera"));
		TimeModSpawner spawner = new GameObject("Spawner").AddComponent<TimeModSpawner>();
		spawner.transform.position = new Vector3(0f, -3f, 0f);
		// Time mode has eight common bubbles, so CommonBuble_08 gets scale 1.4.
		Fill(spawner, name => Prefab<TimeItams>(name, "Ummy", 0.6f + 0.1f * (name[name.Length - 1] - '0')), Numbered("CommonBuble_", 8));
		spawner.Bubbles_Bad = Prefab<TitamsBed>("Bubbles_Bad", "Scull", 1f);
		spawner.Bubbles_Bad.GetComponent<TitamsBed>().missEffect = Prefab<missefect>("missEffect");
		spawner.Bubbles_X2 = Prefab<TitamsX2>("Bubbles_X2", "X2", 1f);
		spawner.Bubbles_Time = Prefab<TitamsTime>("Bubbles_Time", "Ttime", 1f);
	}

	// What the three modes share: the manager (tagged GameManager) with its labels, menus and sound,
	// the menu manager, the camera, X2Ankor, the background and the game-over menu's buttons.
	static T Play<T>() where T : MonoBehaviour, new()
	{
		GameObject managerObject = new GameObject("GameManager");
		managerObject.tag = "GameManager";
		// GameManager plays its game-over clip through this AudioSource, using gameObject.audio.
		managerObject.AddComponent<AudioSource>();
		T manager = managerObject.AddComponent<T>();
		GameObject menu = new GameObject("MenuManager");
		googleSMods mods = menu.AddComponent<googleSMods>();
		// T must declare public fields with exactly these names; otherwise GetField gives null and
		// the SetValue call throws.
		Fill(manager, Label, "UiScore", "GameScore", "HigestScore");
		Fill(manager, name => new GameObject(name), "GameOwerMenu", "pauseMenu", "mainUiMenu", "X2Lable");
		Fill(manager, Clip, "ScoreWindov");
		// GameManager.Start reads googleSMods from this menu object.
		Fill(manager, name => menu, "MenuManager");
		// This must come after the Fill calls and before anything else hides the menu, because
		// Find skips inactive objects. The game-over code shows the menu again.
		GameObject.Find("GameOwerMenu").SetActive(false);
		// Time.timeScale is static and is left at 0 after a game over or at 0.5 during a frost, so
		// it must be reset before the menu loads.
		Button("Menu", () => { Time.timeScale = 1; Application.LoadLevel("mainMenu"); });
		Button("Achievements", mods.ShowAchievements);
		Button("Leaderboards", mods.ShowLiderboards);
		new GameObject("X2Ankor").tag = "X2Ankor";
		GameObject background = new GameObject("BackGround");
		background.tag = "BeckGround";
		// Placed at z 1 so that bubbles at z 0 win the raycast, which picks the smallest z. The 6
		// x 10 box matches the camera view: 480 x 800 pixels at 10 / 800 = 0.0125 units a pixel is
		// 6 x 10 units.
		background.transform.position = new Vector3(0f, 0f, 1f);
		background.AddComponent<BoxCollider2D>().size = new Vector2(6f, 10f);
		GameObject camera = new GameObject("Camera");
		// Only the camera's x and y affect the pixel mapping, so the world origin maps to pixel
		// 240, 400.
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return manager;
	}

	static void Shooting(GameObject camera)
	{
		shooting shoot = camera.AddComponent<shooting>();
		Fill(shoot, Clip, "Pop_A", "Pop_B", "Pop_C", "X2Pop", "HartPop", "ScullPop", "FreezePop", "TimePop", "MissED");
		shoot.miss = Prefab<missefect>("miss");
		shoot.missEffect = Prefab<missefect>("missEffect");
		shoot.HartFly = Prefab<SpriteRenderer>("HartFly");
		shoot.X2Fly = Prefab<X2Fly>("X2Fly");
	}

	// A prefab with a sprite and the given script; a tagged one is a bubble, with a body and a collider.
	static GameObject Prefab<T>(string name, string tag = null, float scale = 1f) where T : Component, new()
	{
		GameObject prefab = GameObject.Prefab(name);
		prefab.transform.localScale = new Vector3(scale, scale, 1f);
		if (tag != null)
		{
			prefab.tag = tag;
			// A tagged bubble gets a body so the spawner's force can move it, and a 2D collider so
			// a tap's raycast can hit it.
			prefab.AddComponent<Rigidbody2D>();
			prefab.AddComponent<BoxCollider2D>();
		}
		prefab.AddComponent<T>();
		// This check is needed because T may itself be SpriteRenderer, as for HartFly and the Frut
		// prefabs; without it the prefab would get a second renderer.
		if (prefab.GetComponent<SpriteRenderer>() == null)
			prefab.AddComponent<SpriteRenderer>();
		return prefab;
	}

	static GameObject Button(string name, Action onClick)
	{
		GameObject button = new GameObject(name);
		// Program.Click checks that this collider is enabled before it presses the button.
		button.AddComponent<BoxCollider>();
		button.AddComponent<UIButton>().onClick = onClick;
		return button;
	}

	static UILabel Label(string name)
	{
		return new GameObject(name).AddComponent<UILabel>();
	}

	static AudioClip Clip(string name)
	{
		// A clip carries only its name, which AudioSource prints when it plays.
		return new AudioClip { name = name };
	}

	static string[] Numbered(string prefix, int count)
	{
		string[] names = new string[count];
		for (int i = 0; i < count; i++)
			names[i] = prefix + (i + 1).ToString("00");
		return names;
	}

	// Sets each named public field of the script to what make gives for its name, as Unity's inspector would.
	static void Fill(object script, Func<string, object> make, params string[] fields)
	{
		foreach (string field in fields)
			script.GetType().GetField(field).SetValue(script, make(field));
	}
}
