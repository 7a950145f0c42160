// The start: plays Unity's part for the scripts of src/. It builds the scenes, runs the frames and
// takes typed commands from standard input until the game quits or the input ends.
using System;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Engine.loader = Scenes.Build;
		Commands.Run("scene MainMenu");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Commands.Run(line);
	}
}
