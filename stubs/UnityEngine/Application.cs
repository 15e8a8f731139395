// A plain stand-in for the Unity engine, not the engine itself: scenes and frames, time, saved
// values, keys and the screen.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application {
		static List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
		static int next = -1;

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		/// <summary>
		/// Set by Quit, for the start to stop on.
		/// </summary>
		public static bool hasQuit { get; private set; }

		/// <summary>
		/// Adds a scene to the build list; build makes its objects.
		/// </summary>
		public static void AddScene (string name, Action build)
		{
			scenes.Add(new KeyValuePair<string, Action>(name, build));
		}

		// The last request of a frame is carried out when the frame ends.
		public static void LoadLevel (int index)
		{
			if (index < 0 || index >= scenes.Count)
			{
				Console.Error.WriteLine("Scene " + index + " is not in the build list");
			}
			else
			{
				next = index;
			}
		}

		public static void LoadLevel (string name)
		{
			int index = scenes.FindIndex(s => s.Key == name);
			if (index < 0)
			{
				Console.Error.WriteLine("Scene " + name + " is not in the build list");
			}
			else
			{
				LoadLevel(index);
			}
		}

		public static void Quit ()
		{
			hasQuit = true;
		}

		/// <summary>
		/// Runs one frame: Start on new scripts, Update on all, the two OnGUI passes, then a
		/// requested load. True when the frame ended in a load.
		/// </summary>
		public static bool RunFrame ()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.frameCount++;
			Input.NextFrame();
			List<Component> scripts = GameObject.Scripts();
			foreach (Component script in scripts)
			{
				if (!script.started)
				{
					script.started = true;
					script.Message("Start", null);
				}
			}
			foreach (Component script in scripts)
			{
				script.Message("Update", null);
			}
			GUI.Passes(scripts);
			if (next < 0)
			{
				return false;
			}
			loadedLevel = next;
			loadedLevelName = scenes[next].Key;
			next = -1;
			foreach (GameObject gameObject in GameObject.all.FindAll(g => !g.kept))
			{
				Object.Destroy(gameObject);
			}
			Console.WriteLine("scene " + loadedLevel + " " + loadedLevelName);
			scenes[loadedLevel].Value();
			return true;
		}

		/// <summary>
		/// Starts afresh, for a test: no scenes, objects, saved values or input, and the defaults.
		/// </summary>
		public static void Reset ()
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
			{
				Object.Destroy(gameObject);
			}
			scenes.Clear();
			next = -1;
			hasQuit = false;
			Time.timeScale = 1;
			PlayerPrefs.values.Clear();
			Screen.width = 1280;
			Screen.height = 800;
			Input.NextFrame();
			Input.NextFrame();
			GUI.shown.Clear();
		}
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static int frameCount { get; internal set; }
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			int value;
			values.TryGetValue(key, out value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			values[key] = value;
		}
	}

	public enum KeyCode { Escape }

	public static class Input {
		static List<KeyCode> pressed = new List<KeyCode>();
		static List<KeyCode> down = new List<KeyCode>();
		static Vector3? nextClick;
		// This frame's click, until a button uses it up.
		internal static Vector3? click;

		public static bool GetKeyDown (KeyCode key)
		{
			return down.Contains(key);
		}

		/// <summary>
		/// The key is down in the next frame.
		/// </summary>
		public static void PressKey (KeyCode key)
		{
			pressed.Add(key);
		}

		/// <summary>
		/// A mouse click at a point in screen pixels, in the next frame.
		/// </summary>
		public static void Click (float x, float y)
		{
			nextClick = new Vector3(x, y, 0);
		}

		internal static void NextFrame ()
		{
			down = pressed;
			pressed = new List<KeyCode>();
			click = nextClick;
			nextClick = null;
		}
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 800;
	}

	public static class Mathf {
		public static int RoundToInt (float f)
		{
			return (int)Math.Round(f);
		}
	}
}
