// Stand-in for NGUI's buttons, labels and NGUITools: plain state that the host reads and clicks.
using System;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	public State state = State.Normal;
}

public class UIButton : UIButtonColor
{
	// What the scene wires to the button; the host calls it on a click.
	public Action onClick;
}

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}
