// Starts the game at the main menu and plays the engine's part. Each line of standard input is a button
// press (a method name sent to the scripts of the current scene), "Escape" (the key, for one frame),
// "wait S" (S seconds of frames), "touch PHASE X Y [DX DY]" (fingers split by ";"), "sound V" (the menu's
// sound slider), "player FIELD VALUE" (a run figure, as the kit's driving sets it) or "crash" (the kit ends
// the run; these two only in a run); each runs a frame at least, then the addresses opened, the calls to the
// phone's Java bridge, the scene and its labels are printed. The prefs are read at the start and saved at
// the end.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		PlayerPrefs.Load();
		Scenes.Start(0);
		Print();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			int level = Application.loadedLevel;
			if (line.StartsWith("wait "))
				Scenes.Wait(Number(line.Substring(5)));
			else
			{
				if (line == "Escape")
					Input.keys.Add(KeyCode.Escape);
				else if (line.StartsWith("touch "))
					Input.touches = line.Substring(6).Split(';').Select(Finger).ToArray();
				else if (line.StartsWith("sound "))
					SetSound(Number(line.Substring(6)));
				else if ((line.StartsWith("player ") || line == "crash") && !(level >= 1 && level <= 10 || level == 13))
					Console.WriteLine("no run in scene " + level);
				else if (line.StartsWith("player "))
					SetFigure(line.Split(' '));
				else if (line == "crash")
					General.gameOver = true;
				else if (line != "" && !Scenes.Press(line))
					Console.WriteLine(Scenes.Off(line) ? "the button for " + line + " is off" : "no script in scene " + Application.loadedLevel + " has " + line);
				Engine.Frame(Scenes.FrameLength);
			}
			// A new scene, or a touch that a script read after the labels were set, shows on the next frame.
			if (Application.loadedLevel != level || line.StartsWith("touch "))
				Engine.Frame(Scenes.FrameLength);
			Console.WriteLine("> " + line);
			Print();
		}
		if (Application.quitRequested)
			Console.WriteLine("the game quit");
		PlayerPrefs.Save();
	}

	/// <summary>The addresses opened and the calls to the phone's Java bridge since the last print, then the labels.</summary>
	static void Print()
	{
		if (Application.openedURL != null)
			Console.WriteLine("opened " + Application.openedURL);
		Application.openedURL = null;
		foreach (string call in AndroidJavaObject.calls)
			Console.WriteLine("android: " + call);
		AndroidJavaObject.calls.Clear();
		Console.WriteLine(Scenes.Labels());
	}

	/// <summary>"sound V": moves the menu's sound slider to V, as a drag would.</summary>
	static void SetSound(float value)
	{
		MenuScript menu = UnityEngine.Object.FindObjectOfType<MenuScript>();
		if (menu == null)
			Console.WriteLine("no sound slider in scene " + Application.loadedLevel);
		else
			menu.soundBar.value = Mathf.Clamp01(value);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>"PHASE X Y [DX DY]": one finger for one frame.</summary>
	static Touch Finger(string group)
	{
		string[] p = group.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		return new Touch
		{
			phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), p[0]),
			position = new Vector2(Number(p[1]), Number(p[2])),
			deltaPosition = p.Length > 3 ? new Vector2(Number(p[3]), Number(p[4])) : new Vector2(0, 0)
		};
	}

	/// <summary>"player FIELD VALUE": sets that run figure on the scene's HR_PlayerHandler.</summary>
	static void SetFigure(string[] words)
	{
		FieldInfo field = typeof(HR_PlayerHandler).GetField(words[1]);
		HR_PlayerHandler player = UnityEngine.Object.FindObjectOfType<HR_PlayerHandler>();
		if (field == null || player == null)
			Console.WriteLine("no HR_PlayerHandler in scene " + Application.loadedLevel + " has " + words[1]);
		else
			field.SetValue(player, Convert.ChangeType(words[2], field.FieldType, CultureInfo.InvariantCulture));
	}
}
