// Stand-in for the Unity engine's player loop: the host side that the example and the tests use to
// play the engine's part. Engine is not Unity API. Frame() runs one frame, Reset() empties the scene
// and the stand-in's static state, Scenes is the build's scene list in build order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		/// <summary>
		/// The build's scenes in build order; no scene is written, so the host names them.
		/// </summary>
		public static List<string> Scenes = new List<string>();

		/// <summary>
		/// Set by Application.Quit.
		/// </summary>
		public static bool HasQuit;

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Object> toDestroy = new List<Object>();
		static List<Coroutine> coroutines = new List<Coroutine>();
		static Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static bool inFrame;

		/// <summary>
		/// One frame: Start for new components, FixedUpdate (while time runs), Update, coroutines,
		/// LateUpdate, OnGUI, then the deferred destroys.
		/// </summary>
		public static void Frame () {
			inFrame = true;
			foreach (MonoBehaviour mb in Behaviours(false)) {
				if (mb.started || !Live(mb)) continue;
				mb.started = true;
				Call(mb, "Start", null);
			}
			if (Time.timeScale > 0) Send("FixedUpdate");
			Send("Update");
			foreach (Coroutine c in coroutines.ToArray())
				if (c.resumeFrame <= Time.frameCount && c.resumeTime <= Time.time) Resume(c);
			Send("LateUpdate");
			GUI.drawn.Clear();
			Send("OnGUI");
			foreach (Object obj in toDestroy.ToArray()) DestroyNow(obj);
			toDestroy.Clear();
			Time.frameCount++;
			Time.time += Time.deltaTime;
			Input.EndFrame();
			inFrame = false;
		}

		public static void Reset () {
			foreach (GameObject go in scene.ToArray()) DestroyNow(go);
			scene.Clear();
			toDestroy.Clear();
			coroutines.Clear();
			Scenes.Clear();
			GameObject.defaultMaterial = null;
			HasQuit = false;
			inFrame = false;
			Time.Reset();
			Input.Reset();
			Screen.Reset();
			PlayerPrefs.DeleteAll();
			Physics.gravity = new Vector3(0, -9.81f, 0);
			Application.loadedLevel = 0;
			Application.loadedLevelName = "";
			GUI.drawn.Clear();
			UnityEngine.Advertisements.Advertisement.Reset();
			admob.Admob.Reset();
		}

		static void Send (string message) {
			foreach (MonoBehaviour mb in Behaviours(true))
				if (Live(mb)) Call(mb, message, null);
		}

		static bool Live (MonoBehaviour mb) {
			return !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours (bool startedOnly) {
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in ActiveObjects())
				foreach (Component c in go.components)
					if (c is MonoBehaviour && (!startedOnly || ((MonoBehaviour)c).started)) found.Add((MonoBehaviour)c);
			return found;
		}

		internal static List<GameObject> ActiveObjects () {
			return scene.FindAll(go => go.activeInHierarchy);
		}

		/// <summary>
		/// Calls a message by name, found on the class or its base classes, public or private, with
		/// its argument or without it when the method takes none.
		/// </summary>
		internal static void Call (object target, string message, object arg) {
			Type type = target.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method)) {
				for (Type t = type; method == null && t != null; t = t.BaseType)
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (m.Name == message && m.GetParameters().Length <= 1) method = m;
				messages[key] = method;
			}
			if (method == null) return;
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { arg };
			method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// <summary>
		/// Runs a coroutine up to its next yield: null or 0 waits for the next frame, WaitForSeconds
		/// waits scaled time. A routine whose object is gone or inactive stops.
		/// </summary>
		internal static void Resume (Coroutine c) {
			coroutines.Remove(c);
			if (!Live(c.owner) || !c.routine.MoveNext()) return;
			c.resumeFrame = inFrame ? Time.frameCount + 1 : Time.frameCount;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.resumeTime = wait == null ? 0 : Time.time + wait.seconds;
			coroutines.Add(c);
		}

		internal static GameObject GameObjectOf (Object obj) {
			return obj is Component ? ((Component)obj).gameObject : obj as GameObject;
		}

		/// <summary>
		/// Application.LoadLevel: every object not kept by DontDestroyOnLoad leaves the scene.
		/// </summary>
		internal static void LoadLevel (int index) {
			foreach (GameObject go in scene.ToArray()) {
				if (go.destroyed) continue;
				Transform root = go.transform;
				while (root.parent != null) root = root.parent;
				if (!root.gameObject.keptOnLoad) DestroyNow(go);
			}
			Application.loadedLevel = index;
			Application.loadedLevelName = Scenes[index];
			foreach (GameObject go in ActiveObjects()) go.SendMessage("OnLevelWasLoaded", index);
		}

		static void DestroyNow (Object obj) {
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components) {
					SendOnDestroy(c);
					c.destroyed = true;
				}
				go.transform.Attach(null);
				scene.Remove(go);
			} else if (obj is Component && !(obj is Transform)) {
				SendOnDestroy(obj);
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// OnDestroy goes to a behaviour that has woken, as it leaves.
		/// </summary>
		static void SendOnDestroy (Object obj) {
			MonoBehaviour mb = obj as MonoBehaviour;
			if (mb != null && mb.awoken) Call(mb, "OnDestroy", null);
		}
	}
}
