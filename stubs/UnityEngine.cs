// Stand-in for the Unity engine, which this machine lacks. Not Unity's code: only the members that src/,
// example/ and tests/ call, plus the engine's part of running scripts (Awake, Start, Update, coroutines and
// InvokeRepeating by game time). It renders, plays and loads nothing; what would leave the program (a URL,
// quit, a sound) is written as one line to standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject => this;

		/// <summary>Activating wakes the behaviours added while the object was inactive, as Unity does.</summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value)
				foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
					behaviour.Wake();
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>A Transform added replaces the object's transform (as a RectTransform does in Unity).</summary>
		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			if (component is Transform added)
			{
				components.Remove(transform);
				transform = added;
			}
			components.Add(component);
			if (activeSelf && component is MonoBehaviour behaviour)
				behaviour.Wake();
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	/// <summary>Positions only; a parent's rotation and scale are not applied.</summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent { get; private set; }

		public Vector3 localPosition
		{
			get => parent == null ? position : position - parent.position;
			set => position = parent == null ? value : parent.position + value;
		}

		public void SetParent(Transform newParent) => parent = newParent;
	}

	public class RectTransform : Transform { }

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	public record struct Vector2(float x, float y)
	{
		public static readonly Vector2 zero;
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public record struct Quaternion(float x, float y, float z, float w);

	public class Texture : Object { }

	public class Material : Object
	{
		public Texture mainTexture;
	}

	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public float speed = 1;
	}

	public class Animation : Component
	{
		List<AnimationState> states = new List<AnimationState>();
		public bool isPlaying;

		public void AddClip(AnimationClip clip, string newName) => states.Add(new AnimationState { name = newName });
		public AnimationState this[string name] => states.Find(state => state.name == name);
		public bool Play() => isPlaying = states.Count > 0;
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out var value) ? value : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
		public static void Quit() => Console.WriteLine("quit");
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => key == Engine.pressed;
	}

	public record WaitForSeconds(float seconds);

	public class MonoBehaviour : Component
	{
		bool awake;
		internal bool started;

		internal void Wake()
		{
			if (awake) return;
			awake = true;
			Engine.behaviours.Add(this);
			Call("Awake");
		}

		/// <summary>Calls a method of the behaviour by name, private or not; a name it lacks does nothing.</summary>
		internal void Call(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);

		/// <summary>Runs the routine to its first yield at once.</summary>
		public void StartCoroutine(IEnumerator routine) => Engine.Resume(new Engine.Pending { owner = this, routine = routine });

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Engine.pending.Add(new Engine.Pending { owner = this, method = methodName, due = Engine.time + Engine.Ms(time), repeat = Engine.Ms(repeatRate) });

		/// <summary>Ends every pending invoke of this behaviour.</summary>
		public void CancelInvoke() => Engine.pending.RemoveAll(p => p.owner == this && p.method != null);
	}

	/// <summary>
	/// The engine's loop, run by the host: each frame advances game time, calls Start once and then Update on the
	/// behaviours of active objects, then resumes due coroutines and makes due invokes.
	/// </summary>
	public static class Engine
	{
		public const int FrameMs = 10;
		/// <summary>Game time in milliseconds of the frame that runs or ran last.</summary>
		public static long time;
		/// <summary>The objects of the active scene.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Pending> pending = new List<Pending>();
		internal static KeyCode pressed;

		internal class Pending
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public long due, repeat;
		}

		internal static long Ms(float seconds) => (long)Math.Round(seconds * 1000.0);

		public static void Frame(KeyCode key = KeyCode.None)
		{
			time += FrameMs;
			pressed = key;
			foreach (var behaviour in Live())
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			foreach (var behaviour in Live())
				behaviour.Call("Update");
			foreach (var p in pending.OrderBy(p => p.method != null).ToList())
				if (p.due <= time && pending.Contains(p))
				{
					if (p.routine != null)
						Resume(p);
					else
					{
						p.due += p.repeat;
						p.owner.Call(p.method);
					}
				}
			pressed = KeyCode.None;
		}

		/// <summary>Runs frames until game time has advanced by the given seconds.</summary>
		public static void Run(float seconds)
		{
			for (long end = time + Ms(seconds); time < end;)
				Frame();
		}

		static IEnumerable<MonoBehaviour> Live() =>
			behaviours.ToList().Where(b => behaviours.Contains(b) && b.gameObject.activeSelf);

		internal static void Resume(Pending p)
		{
			pending.Remove(p);
			if (!p.routine.MoveNext())
				return;
			p.due = time + (p.routine.Current is WaitForSeconds wait ? Ms(wait.seconds) : 1);
			pending.Add(p);
		}

		/// <summary>Ends the active scene's objects, behaviours, coroutines and invokes.</summary>
		internal static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			pending.Clear();
		}
	}

	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The build index of the active scene, for the host to build that scene's objects.</summary>
		public static int activeSceneIndex;

		/// <summary>Ends the current scene's objects at once and makes the given build index active.</summary>
		public static void LoadSceneAsync(int sceneBuildIndex)
		{
			Engine.Clear();
			activeSceneIndex = sceneBuildIndex;
		}
	}
}
