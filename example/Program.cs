using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host: boots the scenes, loads MenuPage and plays the commands read from standard input,
/// one a line (see the README).
/// </summary>
public static class Program
{
	public static void Main()
	{
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		Scenes.Boot();
		Host.Load("MenuPage");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0 || words[0].StartsWith("#")) continue;
			try
			{
				Run(words);
			}
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
			{
				Console.WriteLine("? " + line + " (" + e.Message + ")");
			}
		}
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	static void Run(string[] words)
	{
		switch (words[0])
		{
			case "load": Host.Load(words[1]); break;
			case "wait": Host.Wait(Number(words[1])); break;
			case "click": Click(words[1]); break;
			case "axis": Host.SetAxis(words[1], Number(words[2])); break;
			case "key": Host.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]), words[2] == "1"); break;
			case "touch": Host.Touch(new Vector2(Number(words[1]), Number(words[2]))); break;
			case "release": Host.Release(); break;
			case "prefs":
				int whole;
				if (int.TryParse(words[2], out whole)) PlayerPrefs.SetInt(words[1], whole);
				else PlayerPrefs.SetString(words[1], words[2]);
				break;
			case "send": Found(words[1]).SendMessage(words[2]); break;
			case "show": Show(words[1]); break;
			case "get": Get(words[1]); break;
			case "draw": Host.Draw(); break;
			default: throw new ArgumentException("unknown command");
		}
	}

	static GameObject Found(string name)
	{
		GameObject go = Host.Named(name);
		if (go == null) throw new ArgumentException("no object " + name);
		return go;
	}

	/// <summary>Clicks the centre of a GUITexture that is on screen.</summary>
	static void Click(string name)
	{
		GUITexture texture = Found(name).guiTexture;
		if (texture == null) throw new ArgumentException(name + " has no GUITexture");
		Vector2 centre = texture.GetScreenRect().center;
		if (!new Rect(0, 0, Screen.width, Screen.height).Contains(centre)) throw new ArgumentException(name + " is off screen at " + centre);
		Host.Click(centre);
	}

	static void Show(string name)
	{
		GameObject go = Found(name);
		string text = name + " at " + go.transform.position + " rotation " + go.transform.rotation
			+ (go.activeInHierarchy ? " active" : " inactive");
		if (go.guiTexture != null)
			text += " | GUITexture " + (go.guiTexture.enabled ? "enabled " : "disabled ") + (go.guiTexture.texture ? go.guiTexture.texture.name : "none")
				+ " alpha " + go.guiTexture.color.a.ToString("F2") + " screen " + go.guiTexture.GetScreenRect();
		if (go.guiText != null) text += " | GUIText \"" + go.guiText.text + "\" size " + go.guiText.fontSize;
		if (go.renderer != null) text += " | Renderer " + (go.renderer.enabled ? "enabled" : "disabled");
		Console.WriteLine(text);
	}

	/// <summary>Prints a static field or property of a script or engine class, e.g. MenuPage.planenumber.</summary>
	static void Get(string path)
	{
		int dot = path.LastIndexOf('.');
		Assembly game = typeof(MenuPage).Assembly;
		Type type = game.GetType(path.Substring(0, dot)) ?? game.GetType("UnityEngine." + path.Substring(0, dot));
		if (type == null) throw new ArgumentException("no class " + path.Substring(0, dot));
		MemberInfo member = type.GetMember(path.Substring(dot + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault();
		if (member == null) throw new ArgumentException("no static member " + path);
		object value = member is FieldInfo ? ((FieldInfo)member).GetValue(null) : ((PropertyInfo)member).GetValue(null);
		Array array = value as Array;
		Console.WriteLine(path + " = " + (array != null ? string.Join(", ", array.Cast<object>()) : value));
	}
}
