using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts a scene of the example's as the host does and plays it as a user would.</summary>
static class Play
{
	static StringWriter output;

	/// <summary>A fresh engine with the example's scenes, the saved values given, and the scene loaded.</summary>
	public static void Start(string scene, params object[] prefs)
	{
		Host.Reset();
		output = new StringWriter();
		System.Console.SetOut(output);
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

	public static GameObject Object(string name) { return Host.Named(name); }

	/// <summary>What was printed since the scene started, and clears it.</summary>
	public static string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}
}
