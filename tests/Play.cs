using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene of the example's as the host does and plays it as a user would.</summary>
static class Play
{
	static StringWriter output;

	/// <summary>A fresh run: the engine, the scripts' static state, the saved values given, and the scene.</summary>
	public static void Start(string scene, params object[] prefs)
	{
		Host.Reset();
		output = new StringWriter();
		System.Console.SetOut(output);
		AeroplaneUserControl.startGameNow = false;
		mute.mute1 = muteplayareya.mute1 = LevelFail.forcrashadd = MenuPage.fromlvlcompage = false;
		MenuPage.UnlockAllPlanes = new[] { true, false, false, false, false };
		MenuPage.currentLevel = scene.StartsWith("level") ? int.Parse(scene.Substring(5)) : 1;
		Scenes.Boot();
		for (int i = 0; i < prefs.Length; i += 2)
		{
			if (prefs[i + 1] is int) PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			else PlayerPrefs.SetString((string)prefs[i], (string)prefs[i + 1]);
		}
		Host.Load(scene);
		Host.Frame();
	}

	public static void Click(string name)
	{
		Host.Click(GameObject.Find(name).guiTexture.GetScreenRect().center);
	}

	/// <summary>Clicks each name in turn, waiting the seconds given after each.</summary>
	public static void Clicks(float seconds, params string[] names)
	{
		foreach (string name in names)
		{
			Click(name);
			Host.Wait(seconds);
		}
	}

	public static GameObject Object(string name) { return Host.Named(name); }
	public static Vector3 At(string name) { return Host.Named(name).transform.position; }
	public static bool Active(string name) { return Host.Named(name).activeInHierarchy; }

	/// <summary>What was printed since the last call.</summary>
	public static string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}
}
