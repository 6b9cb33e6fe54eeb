using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays Unity's part: builds the scene "loader", then reads commands from standard input, one a
/// line, running the frames and presses they ask for.
/// </summary>
public static class Program
{
	const float frame = 1f / 30f;

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("loader");
		Application.RunFrame(frame);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "wait")
				Wait(Number(words[1]));
			else if (words.Length == 3 && words[0] == "tap")
				Tap(Number(words[1]), Number(words[2]));
			else if (words.Length == 2 && words[0] == "click")
				Click(words[1]);
			else if (words.Length == 1 && words[0] == "show")
				Show();
			else if (words.Length > 0)
				Console.WriteLine("commands: wait S, tap X Y, click NAME, show");
		}
	}

	static float Number(string word)
	{
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	// S seconds of frames, 30 a second.
	public static void Wait(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / frame); i++)
			Application.RunFrame(frame);
	}

	// A press at screen pixel x, y, then one frame.
	public static void Tap(float x, float y)
	{
		Input.Press(x, y);
		Application.RunFrame(frame);
	}

	// Presses the button as NGUI would: nothing while its collider is off or it is disabled.
	public static void Click(string name)
	{
		GameObject go = GameObject.Find(name);
		UIButton button = go == null ? null : go.GetComponent<UIButton>();
		if (button != null && go.GetComponent<BoxCollider>().enabled && button.state != UIButtonColor.State.Disabled)
			button.onClick();
		Application.RunFrame(frame);
	}

	public static void Show()
	{
		GameObject camera = GameObject.Find("Camera");
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)))
		{
			string line = go.name + " [" + go.tag + "]";
			if (camera != null)
			{
				Vector3 at = camera.GetComponent<Camera>().WorldToScreenPoint(go.transform.position);
				line += string.Format(" at {0:0} {1:0}", at.x, at.y);
			}
			if (go.GetComponent<UILabel>() != null)
				line += " text " + go.GetComponent<UILabel>().text;
			if (go.GetComponent<UIButton>() != null)
				line += " " + go.GetComponent<UIButton>().state + ", collider " + (go.GetComponent<BoxCollider>().enabled ? "on" : "off");
			if (go.GetComponent<SpriteRenderer>() != null)
				line += ", sprite " + (go.GetComponent<SpriteRenderer>().enabled ? "on" : "off");
			Console.WriteLine(line);
		}
	}
}
