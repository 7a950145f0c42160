// Stand-in for the Unity engine (not Unity): the scene objects, their components and scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// Like Unity, an object that its scene has unloaded counts as false.
		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }
	}

	public class Component : Object
	{
		internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public T GetComponent<T>() where T : Component { return owner.GetComponent<T>(); }
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// The coroutine starts even on an inactive object, unlike Unity, which refuses with an
		/// error.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Engine.Resume(routine); }

		// Calls a method of the script by name, public or private, as Unity calls its messages.
		internal bool Call(string method, params object[] args)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (m == null)
				return false;
			m.Invoke(this, m.GetParameters().Length == 0 ? null : args);
			return true;
		}
	}

	public class GameObject : Object
	{
		public bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		/// <summary>
		/// Only sets the flag; no OnEnable or OnDisable is sent, unlike Unity.
		/// </summary>
		public void SetActive(bool value) { active = value; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		/// <summary>
		/// No Awake runs here, unlike Unity, which calls a new script's Awake at once on an active
		/// object; here only a scene load calls Awake.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.owner = this;
			components.Add(c);
			return c;
		}

		public void SendMessage(string method, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).Call(method, value))
					received = true;
			if (!received)
				Debug.Log("SendMessage " + method + " has no receiver!");
		}

		// A name, or a "Parent/child" path, among active objects.
		public static GameObject Find(string path)
		{
			string[] parts = path.Split('/');
			return Engine.objects.Find(o => o.activeInHierarchy && Matches(o.transform, parts, parts.Length - 1));
		}

		static bool Matches(Transform t, string[] parts, int i)
		{
			return t != null && t.gameObject.name == parts[i] && (i == 0 || Matches(t.parent, parts, i - 1));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Transform parent;

		public Vector3 forward { get { return Rotate(new Vector3(0, 0, 1)); } }
		public Vector3 up { get { return Rotate(new Vector3(0, 1, 0)); } }

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3(-Degrees(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Degrees(Math.Atan2(d.x, d.z)), 0);
		}

		static float Degrees(double radians) { return (float)(radians * 180 / Math.PI); }

		// Unity turns about z, then x, then y, in a left-handed frame.
		Vector3 Rotate(Vector3 v)
		{
			double x = eulerAngles.x * Math.PI / 180, y = eulerAngles.y * Math.PI / 180, z = eulerAngles.z * Math.PI / 180;
			double x1 = v.x * Math.Cos(z) - v.y * Math.Sin(z), y1 = v.x * Math.Sin(z) + v.y * Math.Cos(z);
			double y2 = y1 * Math.Cos(x) - v.z * Math.Sin(x), z2 = y1 * Math.Sin(x) + v.z * Math.Cos(x);
			return new Vector3((float)(x1 * Math.Cos(y) + z2 * Math.Sin(y)), (float)y2, (float)(-x1 * Math.Sin(y) + z2 * Math.Cos(y)));
		}
	}
}
