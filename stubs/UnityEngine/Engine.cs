// Stand-in for the Unity engine, which can't be had here: objects, the frame loop that sends the
// scripts their messages, levels, time, input, PlayerPrefs and the small helpers the scripts call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>What is destroyed gets no more messages and triggers nothing.</summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class Component : Object {
		public string tag = "Untagged";
		public Transform transform = new Transform();
		public AudioSource audio;
		public Renderer renderer;
		public GUIText guiText;
	}

	public class Collider : Component {}

	public class Light : Component {}

	public class MonoBehaviour : Component {
		internal bool started;
	}

	public static class Application {
		/// <summary>The levels by name; the start fills it, as the build settings' scenes would.</summary>
		public static Dictionary<string, Func<MonoBehaviour[]>> levels = new Dictionary<string, Func<MonoBehaviour[]>>();
		public static string loadedLevelName;
		public static bool quitting;
		static MonoBehaviour[] live = new MonoBehaviour[0];
		static string pending;

		public static void LoadLevel(string name)
		{
			if (levels.ContainsKey(name)) {
				pending = name;
			} else {
				Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build");
			}
		}

		public static void Quit()
		{
			quitting = true;
		}

		/// <summary>Starts a run afresh: time 0, no prefs, no input, and the first level loaded.</summary>
		public static void Boot(string first)
		{
			Time.frames = 0;
			quitting = false;
			PlayerPrefs.DeleteAll();
			Input.held.Clear();
			Input.axes.Clear();
			LoadLevel(first);
			LoadPending();
		}

		/// <summary>One frame: Start where due, the touch reported, Update, then OnGUI; a level
		/// asked for is loaded at its end.</summary>
		public static void RunFrame(MonoBehaviour toucher = null, Collider other = null)
		{
			LoadPending();
			foreach (MonoBehaviour b in live) {
				if (!b.started) {
					b.started = true;
					Send(b, "Start");
				}
			}
			if (other != null && !other.destroyed) {
				Send(toucher, "OnTriggerEnter", other);
			}
			foreach (MonoBehaviour b in live) {
				Send(b, "Update");
			}
			GUI.drawn.Clear();
			foreach (MonoBehaviour b in live) {
				Send(b, "OnGUI");
			}
			GUI.click = null;
			Time.frames++;
			LoadPending();
		}

		static void LoadPending()
		{
			if (pending == null) {
				return;
			}
			foreach (MonoBehaviour b in live) {
				b.destroyed = true;
			}
			loadedLevelName = pending;
			pending = null;
			live = levels[loadedLevelName]();
		}

		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			if (b.destroyed) {
				return;
			}
			MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method == null) {
				return;
			}
			try {
				method.Invoke(b, args);
			} catch (TargetInvocationException e) {
				Debug.Log(e.InnerException);
			}
		}
	}

	/// <summary>A fixed 60 frames a second.</summary>
	public static class Time {
		public const float deltaTime = 1f / 60;
		internal static int frames;

		public static float realtimeSinceStartup {
			get { return frames / 60f; }
		}
	}

	public enum KeyCode { UpArrow, DownArrow, LeftArrow, RightArrow, Z, X, Q, A }

	/// <summary>Answers with the keys held and the axis values that the start sets.</summary>
	public static class Input {
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	/// <summary>Kept by key in memory for the run; a key never set, or set as another type, reads 0 or "".</summary>
	public static class PlayerPrefs {
		public static SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key) { return Get<int>(key, 0); }
		public static float GetFloat(string key) { return Get<float>(key, 0); }
		public static string GetString(string key) { return Get<string>(key, ""); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }

		static T Get<T>(string key, T none)
		{
			object value;
			return values.TryGetValue(key, out value) && value is T ? (T)value : none;
		}
	}

	public static class Debug {
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Random {
		static System.Random source = new System.Random();

		/// <summary>Leaves out the maximum.</summary>
		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}
	}

	public static class Mathf {
		/// <summary>Rounds half to even, as Unity does.</summary>
		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}

		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}
}
