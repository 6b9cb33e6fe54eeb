// Stand-in for the Unity engine (UnityEngine): its objects, components and the scene that runs them.
// Not Unity: a small world with frames, Start, Update, coroutines, Destroy and Instantiate as the
// game's scripts use them, driven by the host (the example or a test) through Application.RunFrame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		// The copy is named "NAME(Clone)", gets copies of the original's components and runs in the scene.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
				if (!(component is Transform))
					copy.Add(component.Copy());
			return copy;
		}

		// Removes the object after t seconds of game time; a later call never postpones an earlier one.
		public static void Destroy(Object obj, float t)
		{
			GameObject go = (GameObject)obj;
			double at = Scene.now + t;
			double earlier;
			if (!Scene.destroyAt.TryGetValue(go, out earlier) || at < earlier)
				Scene.destroyAt[go] = at;
		}

		// The active objects of the scene, in the order they were made.
		public static Object[] FindObjectsOfType(Type type)
		{
			return Scene.objects.FindAll(go => go.activeSelf && type.IsInstanceOfType(go)).ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;
		bool inScene = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		// The host's prefab: an object outside the scene, never started, updated or found.
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			Scene.objects.Remove(prefab);
			prefab.inScene = false;
			return prefab;
		}

		public bool activeSelf { get { return active; } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public void SetActive(bool value)
		{
			active = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		internal Component Add(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			if (inScene && component is MonoBehaviour)
				Scene.behaviours.Add((MonoBehaviour)component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Scene.objects.Find(go => go.active && go.tag == tag);
		}

		public static GameObject Find(string name)
		{
			return Scene.objects.Find(go => go.active && go.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// Calls the method of that name, public or not, on every script of the object that has one.
		public void SendMessage(string methodName, SendMessageOptions options)
		{
			foreach (Component component in gameObject.components.ToArray())
				if (component is MonoBehaviour)
					((MonoBehaviour)component).Call(methodName);
		}

		internal Component Copy()
		{
			Component copy = (Component)MemberwiseClone();
			if (copy is MonoBehaviour)
				((MonoBehaviour)copy).started = false;
			return copy;
		}
	}

	public enum SendMessageOptions
	{
		DontRequireReceiver = 1,
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Quaternion rotation;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		// Runs the routine to its first yield now; the scene goes on with it in later frames.
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine { owner = this, routine = routine };
			Scene.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		internal void Call(string method)
		{
			for (Type type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
			{
				MethodInfo found = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (found != null)
				{
					found.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double resumeAt;

		internal void Step()
		{
			if (!routine.MoveNext())
				Scene.coroutines.Remove(this);
			else
				resumeAt = Scene.now + (routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0f);
		}
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	// The scene: what the frames run, and the level that Application.LoadLevel asked for.
	static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static Dictionary<GameObject, double> destroyAt = new Dictionary<GameObject, double>();
		internal static double now;
		internal static string level;

		static bool Runs(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.activeSelf && objects.Contains(behaviour.gameObject);
		}

		internal static void Frame(float dt)
		{
			if (level != null)
				Load();
			Time.deltaTime = dt * Time.timeScale;
			now += Time.deltaTime;
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body != null && go.activeSelf)
					go.transform.position += (Vector3)(body.velocity * Time.deltaTime);
			}
			for (int i = 0; i < behaviours.Count; i++)
				if (!behaviours[i].started && Runs(behaviours[i]))
				{
					behaviours[i].started = true;
					behaviours[i].Call("Start");
				}
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (behaviour.started && Runs(behaviour))
					behaviour.Call("Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (coroutines.Contains(coroutine) && now >= coroutine.resumeAt)
					coroutine.Step();
			foreach (KeyValuePair<GameObject, double> pending in new List<KeyValuePair<GameObject, double>>(destroyAt))
				if (now >= pending.Value)
					Remove(pending.Key);
			Input.down = false;
			if (level != null)
				Load();
		}

		static void Remove(GameObject go)
		{
			objects.Remove(go);
			destroyAt.Remove(go);
			behaviours.RemoveAll(behaviour => behaviour.gameObject == go);
			coroutines.RemoveAll(coroutine => coroutine.owner.gameObject == go);
		}

		static void Load()
		{
			string name = level;
			level = null;
			foreach (GameObject go in objects.ToArray())
				Remove(go);
			Application.levels[name]();
		}
	}
}
