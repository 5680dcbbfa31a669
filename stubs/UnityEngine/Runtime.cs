// Stand-in for the Unity engine's runtime services (Application, Screen, Input, Time, PlayerPrefs,
// Resources, Debug): only the members that the scripts call, plus the host's settable input
// (Input.SetAxis, SetButton, SetMouseButton). Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public static class Application {
		public static int loadedLevel;
		public static string loadedLevelName = "";

		public static int levelCount { get { return Engine.Scenes.Count; } }

		/// <summary>
		/// Loads at once; an index not in Engine.Scenes logs and loads nothing.
		/// </summary>
		public static void LoadLevel (int index) {
			if (index < 0 || index >= Engine.Scenes.Count) {
				Debug.Log("Level " + index + " couldn't be loaded because it is not in the build");
				return;
			}
			Engine.LoadLevel(index);
		}

		public static void LoadLevel (string name) {
			if (!Engine.Scenes.Contains(name)) {
				Debug.Log("Level '" + name + "' couldn't be loaded because it is not in the build");
				return;
			}
			Engine.LoadLevel(Engine.Scenes.IndexOf(name));
		}

		/// <summary>
		/// Sends OnApplicationQuit and marks the run as ended (Engine.HasQuit).
		/// </summary>
		public static void Quit () {
			foreach (GameObject go in Engine.ActiveObjects()) go.SendMessage("OnApplicationQuit");
			Engine.HasQuit = true;
		}
	}

	public static class Screen {
		public static int width, height;
		public static bool lockCursor;

		internal static void Reset () {
			width = 1024;
			height = 768;
			lockCursor = false;
		}

		static Screen () { Reset(); }
	}

	public static class Time {
		/// <summary>
		/// The fixed length of a frame in unscaled seconds.
		/// </summary>
		const float frameLength = 0.02f;

		public static float timeScale = 1;
		public static int frameCount;
		public static float time;
		public static float fixedDeltaTime = frameLength;

		public static float deltaTime { get { return frameLength * timeScale; } }

		internal static void Reset () {
			timeScale = 1;
			frameCount = 0;
			time = 0;
		}
	}

	public static class Input {
		static Dictionary<string, float> axes = new Dictionary<string, float>();
		static HashSet<string> buttons = new HashSet<string>();
		static bool[] mouseDown = new bool[3], mouseWasDown = new bool[3];

		public static Vector3 mousePosition;

		/// <summary>
		/// Text typed this frame; a focused GUI.TextField takes it.
		/// </summary>
		public static string inputString = "";

		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue(axisName, out value) ? value : 0;
		}

		public static bool GetButton (string buttonName) { return buttons.Contains(buttonName); }

		public static bool GetMouseButton (int button) { return mouseDown[button]; }

		public static bool GetMouseButtonDown (int button) { return mouseDown[button] && !mouseWasDown[button]; }

		/// <summary>
		/// True in the frame after the host released the button.
		/// </summary>
		public static bool GetMouseButtonUp (int button) { return !mouseDown[button] && mouseWasDown[button]; }

		public static void SetAxis (string axisName, float value) { axes[axisName] = value; }

		public static void SetButton (string buttonName, bool down) {
			if (down) buttons.Add(buttonName); else buttons.Remove(buttonName);
		}

		public static void SetMouseButton (int button, bool down) { mouseDown[button] = down; }

		internal static void EndFrame () {
			Array.Copy(mouseDown, mouseWasDown, 3);
			inputString = "";
		}

		internal static void Reset () {
			axes.Clear();
			buttons.Clear();
			mouseDown = new bool[3];
			mouseWasDown = new bool[3];
			mousePosition = Vector3.zero;
			inputString = "";
		}
	}

	/// <summary>
	/// Kept in memory: a missing key gives "" or 0.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static string GetString (string key) {
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static int GetInt (string key) {
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static void SetString (string key, string value) { prefs[key] = value; }

		public static void SetInt (string key, int value) { prefs[key] = value; }

		public static void DeleteAll () { prefs.Clear(); }
	}

	/// <summary>
	/// Reads the project's Resources folder, copied beside the build.
	/// </summary>
	public static class Resources {
		/// <summary>
		/// A .png gives a Texture2D of the image's size, a .prefab a blank GameObject asset that is not
		/// in the scene; no file gives null.
		/// </summary>
		public static Object Load (string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) {
				byte[] png = File.ReadAllBytes(file + ".png");
				Texture2D texture = new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
				texture.name = Path.GetFileName(path);
				return texture;
			}
			if (File.Exists(file + ".prefab")) {
				GameObject asset = new GameObject(Path.GetFileName(path));
				Engine.scene.Remove(asset);
				return asset;
			}
			return null;
		}

		static int BigEndian (byte[] bytes, int at) {
			return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
		}
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }

		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}
}
