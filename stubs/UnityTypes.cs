// Stand-in for the Unity engine (UnityEngine): its value types, components and services.
// Not Unity: plain versions that do what the game's scripts ask of them, printing sound and logs.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }

		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }

		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	// Carried from prefab to copy; nothing turns.
	public struct Quaternion
	{
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color { r = a.r + (b.r - a.r) * t, g = a.g + (b.g - a.g) * t, b = a.b + (b.b - a.b) * t, a = a.a + (b.a - a.a) * t };
		}
	}

	public static class Mathf
	{
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		internal static float Clamp01(float value)
		{
			return value < 0f ? 0f : value > 1f ? 1f : value;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		// The int form never returns max.
		public static int Range(int min, int max)
		{
			return max <= min ? min : random.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)random.NextDouble();
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
	}

	// The host presses at a screen pixel; for that one frame the left button is down there. No touches.
	public static class Input
	{
		internal static bool down;
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static void Press(float x, float y)
		{
			mousePosition = new Vector3(x, y, 0f);
			down = true;
		}
	}

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Orthographic, over a fixed screen of 480 x 800 pixels.
	public class Camera : Behaviour
	{
		const float width = 480f, height = 800f, orthographicSize = 5f;

		float unit { get { return 2f * orthographicSize / height; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3(at.x + (position.x - width / 2f) * unit, at.y + (position.y - height / 2f) * unit, at.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 at = transform.position;
			return new Vector3((position.x - at.x) / unit + width / 2f, (position.y - at.y) / unit + height / 2f, position.z - at.z);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			if (enabled)
				Console.WriteLine("sound: " + clip.name);
		}
	}

	public class SpriteRenderer : Behaviour
	{
		public Color color;
	}

	public class BoxCollider : Behaviour
	{
	}

	public class BoxCollider2D : Behaviour
	{
		public Vector2 size = new Vector2(1f, 1f);
	}

	public enum ForceMode2D
	{
		Impulse = 1,
	}

	// Moves its transform by its velocity each frame; no gravity and no collisions.
	public class Rigidbody2D : Component
	{
		internal Vector2 velocity;
		float mass = 1f;

		// An impulse, the one mode the scripts use, adds force / mass to the velocity.
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			velocity = velocity + force / mass;
		}
	}

	public struct RaycastHit2D
	{
		public Transform transform;
		public Vector2 point;
	}

	public static class Physics2D
	{
		// Of the enabled box colliders under the point, the one nearest the camera (smallest z).
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D hit = new RaycastHit2D { point = origin };
			foreach (GameObject go in Scene.objects)
			{
				BoxCollider2D box = go.GetComponent<BoxCollider2D>();
				Transform at = go.transform;
				if (go.activeSelf && box != null && box.enabled
					&& Math.Abs(origin.x - at.position.x) <= box.size.x * at.localScale.x / 2f
					&& Math.Abs(origin.y - at.position.y) <= box.size.y * at.localScale.y / 2f
					&& (hit.transform == null || at.position.z < hit.transform.position.z))
					hit.transform = at;
			}
			return hit;
		}
	}

	// Kept in a text file in the working folder, one key=value a line, so values outlive a run.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values == null)
				{
					values = new Dictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
							if (line.Contains("="))
								values[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1);
				}
				return values;
			}
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			string value;
			return Values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}

		public static void SetString(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in Values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		// The host's scenes by name, built when a level is loaded.
		public static Dictionary<string, Action> levels = new Dictionary<string, Action>();

		// After the frame every scene object goes and the scene of that name is built.
		public static void LoadLevel(string name)
		{
			Scene.level = name;
		}

		// One frame of dt real seconds, run by the host.
		public static void RunFrame(float dt)
		{
			Scene.Frame(dt);
		}
	}

	// Passes each call to the active platform.
	public static class Social
	{
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser { get { return Active.localUser; } }

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			Active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			Active.ShowLeaderboardUI();
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }

		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }

		void ReportProgress(string achievementID, double progress, Action<bool> callback);

		void ReportScore(long score, string board, Action<bool> callback);

		void ShowAchievementsUI();

		void ShowLeaderboardUI();
	}
}
