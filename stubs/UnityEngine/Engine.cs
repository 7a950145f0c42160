// Stand-in for the Unity engine (not Unity): the frame routine that the start and the tests run.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		// Builds the named scene; the start registers it.
		public static Action<string> loader;
		static string pending;
		static readonly List<Routine> routines = new List<Routine>();

		class Routine
		{
			public IEnumerator steps;
			public float until;
		}

		internal static void Load(string scene) { pending = scene; }

		// One frame: a pending scene load, then Start, Update, coroutines and LateUpdate.
		public static void Frame(float seconds)
		{
			if (pending != null)
			{
				foreach (GameObject o in objects)
					o.destroyed = true;
				objects.Clear();
				routines.Clear();
				Application.loadedLevelName = pending;
				pending = null;
				loader(Application.loadedLevelName);
				// Awake reaches scripts on inactive objects too, unlike Unity, which defers it
				// until the object becomes active.
				foreach (MonoBehaviour b in Scripts())
					b.Call("Awake");
			}
			Time.time += seconds * Time.timeScale;
			foreach (MonoBehaviour b in Scripts())
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					b.Call("Start");
				}
			Run("Update");
			// Coroutines started in this frame's Update are already listed, so one yielding null
			// resumes this same frame, unlike Unity, which waits a frame.
			foreach (Routine r in routines.ToArray())
				if (Time.time >= r.until)
				{
					routines.Remove(r);
					Resume(r.steps);
				}
			Run("LateUpdate");
			Input.touches = new Touch[0];
			Input.keyDown = KeyCode.None;
		}

		static void Run(string method)
		{
			foreach (MonoBehaviour b in Scripts())
				if (b.started && b.gameObject.activeInHierarchy)
					b.Call(method);
		}

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						found.Add((MonoBehaviour)c);
			return found;
		}

		internal static void Resume(IEnumerator steps)
		{
			if (steps.MoveNext())
			{
				WaitForSeconds wait = steps.Current as WaitForSeconds;
				routines.Add(new Routine { steps = steps, until = Time.time + (wait == null ? 0 : wait.seconds) });
			}
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
