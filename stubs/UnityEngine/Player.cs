// Stand-in for the Unity engine's player services: Time, Screen, Input, Application, PlayerPrefs, Resources, Debug, Handheld.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Engine.clock; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed defaults that any code can overwrite, whereas Unity's Screen.width and height are
		/// read-only and report the real display.
		/// </summary>
		public static int width = 1024;
		public static int height = 768;
		public static int sleepTimeout;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position, deltaPosition;
		public TouchPhase phase;
		public int tapCount;
	}

	public enum KeyCode { None, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	// What the host set for this frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int i) { return touches[i]; }
		public static bool GetKey(KeyCode k) { return held.Contains(k) || down.Contains(k); }
		public static bool GetKeyDown(KeyCode k) { return down.Contains(k); }

		// host side
		public static void Press(KeyCode k) { down.Add(k); }
		public static void Hold(KeyCode k, bool on) { if (on) held.Add(k); else held.Remove(k); }
		internal static void EndFrame() { down.Clear(); }
		internal static void Clear() { touches = new Touch[0]; acceleration = Vector3.zero; held.Clear(); down.Clear(); }
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		public static bool quitRequested;
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(index); }
		public static void Quit()
		{
			quitRequested = true;
			foreach (GameObject g in Engine.Objects) Engine.Send(g, "OnApplicationQuit", null, false, false);
			Debug.Log(quitRequested ? "Application.Quit" : "Application.Quit cancelled");
		}
		public static void CancelQuit() { quitRequested = false; }
	}

	// In memory; int, float and string values are kept apart, as in the engine.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(GameObject)); }
		/// <summary>
		/// The type argument is ignored and every path yields a GameObject; an unknown path gets a
		/// new blank placeholder that is cached, where Unity returns null.
		/// </summary>
		public static Object Load(string path, Type type)
		{
			GameObject g;
			if (Engine.Prefabs.TryGetValue(path, out g)) return g;
			g = Engine.MakePrefab(new GameObject(path)); // missing art: a blank placeholder
			Engine.Prefabs[path] = g;
			return g;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log(message == null ? "Null" : message.ToString()); }
	}

	public static class Handheld
	{
		public static void Vibrate() { Debug.Log("[device] vibrate"); }
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode mode) { Debug.Log("[device] play movie " + path); return true; }
	}
	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }

	public static class AudioListener { public static float volume = 1; }
}
