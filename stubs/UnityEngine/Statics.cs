// Stand-in for the Unity engine (not Unity): the application, time, input, prefs and math that the scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }
	public enum KeyCode { None, Escape }
	public enum TouchPhase { Began, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Application
	{
		/// <summary>
		/// Writable so a command can switch it, unlike Unity, where it is read-only.
		/// </summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		// Set by Quit: the start ends.
		public static bool quit;

		public static void LoadLevel(string name)
		{
			Debug.Log("LoadLevel " + name);
			Engine.Load(name);
		}

		/// <summary>
		/// Only logs the address, unlike Unity, which opens it.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }

		public static void Quit()
		{
			Debug.Log("Quit");
			quit = true;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// Assignable fixed sizes, unlike Unity's read-only ones taken from the display.
		/// </summary>
		public static int width = 800;
		public static int height = 480;
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();
		public static int GetInt(string key) { int v; return values.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
	}

	// Fed by the start for one frame.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static KeyCode keyDown;
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode key) { return key == keyDown; }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() { return string.Format("(x:{0}, y:{1}, width:{2}, height:{3})", x, y, width, height); }
	}
}
