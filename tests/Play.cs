using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts scenes as the example builds them, from a state a new process would have.</summary>
static class Play
{
	public static void Start(int level, Action before = null)
	{
		Engine.Reset();
		AdNetworks.Reset();
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		MenuScript.check = false;
		MenuScript.color = true;
		MenuScript.spoiler = MenuScript.hood = MenuScript.neon = MenuScript.rim = false;
		General.gameOver = General.levelComplete = false;
		LoadingScript.leveltoload = 0;
		if (before != null)
			before();
		Scenes.Start(level);
	}

	/// <summary>A button press, then a frame.</summary>
	public static void Press(params string[] methods)
	{
		foreach (string method in methods)
		{
			Assert.True(Scenes.Press(method), method);
			Engine.Frame(Scenes.FrameLength);
		}
	}

	public static void Key()
	{
		Input.keys.Add(KeyCode.Escape);
		Engine.Frame(Scenes.FrameLength);
	}

	public static void Wait(float seconds) { Scenes.Wait(seconds); }
	public static T Find<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectOfType<T>(); }
	public static MenuScript Menu { get { return Find<MenuScript>(); } }
	public static int Cash { get { return PlayerPrefs.GetInt("Currency"); } set { PlayerPrefs.SetInt("Currency", value); } }
	public static bool Shown(Component sprite) { return sprite.transform.position.x == 0; }
	public static string Ago(TimeSpan span) { return Convert.ToString(DateTime.Now - span, CultureInfo.InvariantCulture); }
}
