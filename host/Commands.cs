// The start's typed commands: each line is input, a wait or a look at the game, as README lists them.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	// The game time of one frame, in seconds.
	public const float step = 0.1f;

	public static void Run(string line)
	{
		// Runs of spaces count as one separator, so a blank or all-space line gives no words and
		// is skipped.
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try
		{
			// The case key is the command word plus the word count, e.g. "send area OnTriggerExit
			// keeper_opponent" gives "send/4", so a known command with the wrong number of words
			// falls to the default error.
			switch (w[0] + "/" + w.Length)
			{
				// LoadLevel only marks the scene pending; the frame run here builds it and calls
				// Awake and, on active objects, Start, so the scene is ready when the command
				// returns.
				case "scene/2": Application.LoadLevel(w[1]); Engine.Frame(step); break;
				// Any word other than "android" selects LinuxPlayer.
				case "platform/2": Application.platform = w[1] == "android" ? RuntimePlatform.Android : RuntimePlatform.LinuxPlayer; break;
				case "hover/2": Active(w[1]).SendMessage("OnMouseEnter"); break;
				case "leave/2": Active(w[1]).SendMessage("OnMouseExit"); break;
				case "click/2": Active(w[1]).SendMessage("OnMouseUp"); break;
				case "tap/2":
					// A tap lands at the centre of the object's inset, e.g. (50, 0, 40, 40) gives
					// (70, 20); Began and Ended go in separate frames because each frame clears
					// the touches at its end.
					Rect r = Active(w[1]).GetComponent<GUITexture>().pixelInset;
					Vector2 at = new Vector2(r.x + r.width / 2, r.y + r.height / 2);
					foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
					{
						Input.touches = new[] { new Touch { phase = phase, position = at } };
						Engine.Frame(step);
					}
					break;
				case "key/2": Input.keyDown = (KeyCode)Enum.Parse(typeof(KeyCode), w[1]); Engine.Frame(step); break;
				case "wait/2":
					// Whole frames of 0.1 s are run, the half step absorbing float rounding: "wait
					// 1.7" loops while t < 1.65, so 17 frames; "wait 0.1" runs one, and zero or
					// less runs none.
					for (float t = 0; t < float.Parse(w[1], CultureInfo.InvariantCulture) - step / 2; t += step)
						Engine.Frame(step);
					break;
				case "pref/3": PlayerPrefs.SetInt(w[1], int.Parse(w[2])); break;
				case "send/3": Any(w[1]).SendMessage(w[2]); break;
				// The argument is the third object's Collider, or null if it has none.
				case "send/4": Any(w[1]).SendMessage(w[2], Any(w[3]).GetComponent<Collider>()); break;
				case "set/5": Set(Any(w[1]), w[2], w[3], w[4]); break;
				case "show/2": Show(Any(w[1])); break;
				case "prefs/1":
					foreach (var p in PlayerPrefs.values)
						Console.WriteLine(p.Key + " " + p.Value);
					break;
				default: Console.WriteLine("error: no command " + line); break;
			}
		}
		catch (Exception e)
		{
			// An exception thrown by a script method called through reflection arrives wrapped, so
			// the inner message is printed; the read loop goes on after any error.
			Console.WriteLine("error: " + line + ": " + (e.InnerException ?? e).Message);
		}
	}

	static GameObject Any(string name)
	{
		// Matches the exact name among all objects, active or not, taking the first created.
		GameObject o = Engine.objects.Find(x => x.name == name);
		if (o == null)
			throw new ArgumentException("no object " + name);
		return o;
	}

	// Input reaches only an active object.
	static GameObject Active(string name)
	{
		GameObject o = Any(name);
		if (!o.activeInHierarchy)
			throw new ArgumentException(name + " is not active");
		return o;
	}

	// A public field of a script, or of the object itself with SCRIPT GameObject.
	static void Set(GameObject o, string script, string field, string value)
	{
		// An unknown script name makes First throw, and an unknown or non-public field leaves f
		// null so FieldType throws; the catch in Run reports either.
		object target = script == "GameObject" ? o : o.components.First(c => c.GetType().Name == script);
		FieldInfo f = target.GetType().GetField(field);
		Type type = f.FieldType;
		object v;
		// GameObject fields take another object's name or "null"; other types convert with the
		// invariant culture, so decimals use a dot.
		if (type.IsEnum)
			v = Enum.Parse(type, value);
		else if (type == typeof(GameObject))
			v = value == "null" ? null : Any(value);
		else
			v = Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		f.SetValue(target, v);
	}

	static void Show(GameObject o)
	{
		Console.WriteLine(o.name + " active=" + o.activeInHierarchy);
		foreach (Component c in o.components)
			Console.WriteLine("  " + c.GetType().Name + string.Concat(c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly)
				.Select(f => " " + f.Name + "=" + Format(f.GetValue(c)))));
	}

	static string Format(object v)
	{
		if (v is Material)
			return Format(((Material)v).mainTexture);
		if (v is Component)
			return ((Component)v).gameObject.name;
		if (v is UnityEngine.Object)
			return ((UnityEngine.Object)v).name ?? v.GetType().Name;
		// A string is excluded so it prints whole rather than as characters; other collections
		// print recursively, e.g. the flags array as [flag_0,flag_1,…,flag_7].
		if (v is IEnumerable && !(v is string))
			return "[" + string.Join(",", ((IEnumerable)v).Cast<object>().Select(Format)) + "]";
		return v == null ? "null" : v.ToString();
	}
}
