// Starts the game at the main menu and plays the engine's part. Each line of standard input is a button
// press (a method name sent to the scripts of the current scene), "Escape" (the key, for one frame) or
// "wait S" (S seconds of frames); each runs a frame at least, then the scene and its labels are printed.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		Scenes.Start(0);
		Console.WriteLine(Scenes.Labels());
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			int level = Application.loadedLevel;
			if (line.StartsWith("wait "))
				Scenes.Wait(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
			else
			{
				if (line == "Escape")
					Input.keys.Add(KeyCode.Escape);
				else if (line != "" && !Scenes.Press(line))
					Console.WriteLine("no script in scene " + Application.loadedLevel + " has " + line);
				Engine.Frame(Scenes.FrameLength);
			}
			if (Application.loadedLevel != level)
				Engine.Frame(Scenes.FrameLength);
			Console.WriteLine("> " + line);
			Console.WriteLine(Scenes.Labels());
		}
		if (Application.quitRequested)
			Console.WriteLine("the game quit");
	}
}
