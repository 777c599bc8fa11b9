// Stand-in for the Unity engine (not Unity's code): time, input, screen, levels, log and GUI. The
// fields marked "host" are how the example and the tests play the engine's part.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Space, LeftShift, J }

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;	// host
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	// Keys and buttons share one set of names: "J", "Space", "LeftShift", "Fire1" (also the left mouse button), ...
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly HashSet<string> down = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;	// host; y counts from the bottom

		public static void Press(string name) { held.Add(name); down.Add(name); }	// host: down in the next frame, held until Release
		public static void Release(string name) { held.Remove(name); }			// host
		public static void SetAxis(string name, float value) { axes[name] = value; }	// host

		public static bool GetKeyDown(string name) => down.Contains(name);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key.ToString());
		public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
		public static bool GetButtonDown(string name) => down.Contains(name);
		public static bool GetButton(string name) => held.Contains(name);
		public static float GetAxis(string name) => axes.TryGetValue(name, out float v) ? v : 0;

		internal static void EndFrame() { down.Clear(); }
		internal static void Reset() { held.Clear(); down.Clear(); axes.Clear(); mousePosition = Vector3.zero; }
	}

	public static class Application
	{
		public static int loadedLevel;			// host: the level now loaded
		public static object requestedLevel;	// host: the last level asked for, by name or number
		public static void LoadLevel(string name) { requestedLevel = name; }
		public static void LoadLevel(int index) { requestedLevel = index; }
	}

	public static class Debug
	{
		public static readonly List<string> logs = new List<string>();	// host: what was logged
		public static void Log(object message)
		{
			logs.Add(message?.ToString());
			Console.WriteLine(message);
		}
	}

	public static class GUI
	{
		// True in the frame of a Fire1 click inside rect (GUI y counts from the top)
		public static bool Button(Rect rect, string text)
		{
			float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
			return Input.GetButtonDown("Fire1") && x >= rect.x && x < rect.x + rect.width && y >= rect.y && y < rect.y + rect.height;
		}
	}
}
