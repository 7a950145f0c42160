using System;
using System.IO;
using UnityEngine;
using Xunit;

// PlayerPrefs, the frame and several scripts' fields are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean state and drives the game with the start's own commands.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.loader = Scenes.Build;
		PlayerPrefs.values.Clear();
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.quit = false;
		Screen.width = 800;
		Screen.height = 480;
		Console.SetOut(output);
	}

	protected string Output { get { return output.ToString(); } }

	protected static void Run(params string[] lines)
	{
		foreach (string line in lines)
			Commands.Run(line);
	}

	protected static GameObject Obj(string name) { return Engine.objects.Find(o => o.name == name); }
	protected static T Get<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }
	protected static string Texture(string name) { return Get<GUITexture>(name).texture.name; }
	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }
	protected static string Scene { get { return Application.loadedLevelName; } }
}
