using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's scenes, built in code with the objects, names, tags, parents and inspector fields
/// that the scripts look up. GUITexture positions are viewport units; art is blank placeholders.
/// Each page's buttons sit under the group that slides it, off screen (y 3 or -3) until shown.
/// </summary>
public static class Scenes
{
	/// <summary>Creates the ad framework object, kept across loads, and registers every scene.</summary>
	public static void Boot()
	{
		new GameObject("gameConfigs").AddComponent<gameConfigs>();
		Host.Register("MenuPage", Menu);
		Host.Register("Loading", () => Tex("MenuBg", null, 0, 0).AddComponent<Loading>());
		Host.Register("GameLoadingtest", () => Tex("MenuBg", null, 0, 0).AddComponent<GameLoadingtest>());
		for (int n = 1; n <= 12; n++)
		{
			int level = n;
			Host.Register("level" + n, () => Level(level));
		}
		Host.Register("LevelFailedPage", () => { });
		Host.Register("Landing", Landing);
		Host.Register("LegacyLevel", LegacyLevel);
		Host.Register("Platformer", Platformer);
		Host.Register("Car", Car);
	}

	static GameObject Obj(string name, Transform parent, float x, float y, float z = 0)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static GameObject Tex(string name, Transform parent, float x, float y, float w = 160, float h = 80, float z = 1)
	{
		GameObject go = Obj(name, parent, x, y, z);
		GUITexture t = go.AddComponent<GUITexture>();
		t.texture = new Texture2D(name);
		t.pixelInset = new Rect(-w / 2, -h / 2, w, h);
		return go;
	}

	static GameObject Background(string name, Transform parent)
	{
		GameObject go = Tex(name, parent, 0.5f, 0.5f, 1280, 720, 0);
		go.tag = "bg";
		return go;
	}

	static GUIText Text(string name, Transform parent, float x, float y)
	{
		return Obj(name, parent, x, y).AddComponent<GUIText>();
	}

	static void Markers(Transform parent, float y, params string[] names)
	{
		foreach (string name in names) Obj(name, parent, 0, y);
	}

	static void Menu()
	{
		Transform root = Obj("MenuPage", null, 0, 0).transform;
		MenuPage page = root.gameObject.AddComponent<MenuPage>();
		Markers(root, 3, "pageupupposs", "YPositionTop");
		Markers(root, -3, "pagedowndownposs", "YPositionBottom");
		Markers(root, 0, "pagedownmainposs", "pageupmainposs", "SettingPageUpPos", "SettingPageDownPos",
			"StorePageUpPos", "StorePageDownPos", "LevelMainPos", "BottomBoxMainPos", "UgButtonsPos", "MTPosition", "MTPlanePosition");
		Obj("XPositionLeft", root, -3, 0);
		Obj("XPositionRight", root, 3, 0);
		Obj("M3DPosition", root, 0, 0.65f);
		Obj("MPlayBtnPosition", root, 0.5f, 0);

		Transform title = Obj("TitlePage", root, 0, 0).transform;
		Background("MenuBg", title);
		Tex("MenuTitle", title, 0.5f, 0.85f, 400, 100);
		Tex("MenuTitle3D", title, 0.5f, 3, 400, 100);
		Tex("TapToRace", title, -3, 0.35f, 240, 80, 2);
		Tex("TitlePlane", title, 0.5f, 0.55f, 300, 100);
		Tex("MoreGames", title, 0.92f, 0.9f, 120, 60, 2);

		Transform select = Obj("LevelSelect", root, 0, 3).transform;
		Background("SelectLevelBg", select);
		Tex("lvlPrewBtn", select, 0.1f, 0.5f, 100, 100, 2);
		Tex("lvlNextBtn", select, 0.9f, 0.5f, 100, 100, 2);
		Tex("LevelBackBtn", select, 0.08f, 0.9f, 120, 60, 2);
		Transform levels = Obj("Levels", root, 0, -3).transform;
		for (int n = 1; n <= 12; n++)
		{
			GameObject level = Tex("level" + n, levels, (n - 1) / 2 + (n % 2 == 1 ? 0.3f : 0.7f), 0.5f, 200, 200, 2);
			if (n > 1) Tex("Lock" + n, level.transform, 0, 0, 80, 80, 3);
		}
		Tex("DownBox", root, 0.5f, -3, 1280, 80);

		Transform planes = Obj("PlanePage", root, 0, 3).transform;
		Tex("UgPreviewbtn", planes, 0.055f, 0.5f, 100, 100, 2);
		Tex("UgNextbtn", planes, 0.95f, 0.5f, 100, 100, 2);
		Tex("UgMoreGamesBtn", planes, 0.75f, 0.9f, 120, 60, 2);
		for (int n = 1; n <= 5; n++)
		{
			Tex("PlanePlayBtn" + n, root, 0.5f, -1, 200, 80, 2);
			if (n == 1) continue;
			Tex("PlaneLock" + n, planes, 0.5f, 0.75f, 100, 100, 2);
			Tex("PlaneBuyBtn" + n, planes, 0.5f, 0.3f, 200, 80, 2);
			Text("Plane" + n + "Cost", planes, 0.5f, 0.88f).text = "Cost";
		}
		Transform ugButtons = Obj("UgButtons", root, 0, -3).transform;
		Tex("UgHomeBtn", ugButtons, 0.3f, 0.12f, 160, 80, 2);
		Tex("UgStoreButton", ugButtons, 0.5f, 0.12f, 160, 80, 2);
		Tex("UgSettingBtn", ugButtons, 0.7f, 0.12f, 160, 80, 2);
		Tex("UgDownBox", root, 0.5f, -3, 1280, 80);
		Obj("AirPlanes", root, 0, 5);

		Transform settingsUp = Obj("SettingsUp", root, 0, 3).transform;
		Tex("SettingFrame", settingsUp, 0.5f, 0.6f, 600, 400);
		Tex("SettingTitle", settingsUp, 0.5f, 0.85f, 300, 80);
		Tex("HelpFrame", settingsUp, 0.5f, 0.3f, 400, 100);
		GameObject sound = Tex("SoundBtn", settingsUp, 0.5f, 0.7f, 120, 120, 2);
		mute muteButton = sound.AddComponent<mute>();
		muteButton.soundBtn = sound;
		Transform settingsDown = Obj("SettingsDown", root, 0, -3).transform;
		Tex("SettingHomeBtn", settingsDown, 0.5f, 0.15f, 160, 80, 2);

		Transform storeUp = Obj("StoreUp", root, 0, 3).transform;
		Tex("StoreMRBtn", storeUp, 0.5f, 0.6f, 200, 80, 2);
		Transform storeDown = Obj("StoreDown", root, 0, -3).transform;
		Tex("StoreHomeBtn", storeDown, 0.5f, 0.15f, 160, 80, 2);

		Text("TotalMoney", root, 0.12f, 0.95f);
		new GameObject("CBMessages").AddComponent<CBMessages>();

		page.mPageSetupObj = title.gameObject;
		page.settingsup = settingsUp.gameObject;
		page.settingsdown = settingsDown.gameObject;
		page.lvlselect = select.gameObject;
		page.Levels = levels.gameObject;
		page.upgupage = planes.gameObject;
		page.storeup = storeUp.gameObject;
		page.storedown = storeDown.gameObject;
	}

	static Transform[] Path(float x, params float[] yz)
	{
		Transform[] points = new Transform[yz.Length / 2];
		for (int i = 0; i < points.Length; i++) points[i] = Obj("Waypoint", null, x, yz[2 * i], yz[2 * i + 1]).transform;
		return points;
	}

	/// <summary>The race: the player and four opponents fly along z to the finish at z 2000.</summary>
	static void Level(int n)
	{
		foreach (string digit in new[] { "one", "two", "three", "go" }) Tex(digit, null, -1, 0.5f, 128, 96, 5);

		GameObject player = Obj("Player", null, 0, 20);
		player.AddComponent<FlightMove>();
		LevelFail fail = player.AddComponent<LevelFail>();
		fail.partical_Obj = Obj("Splash", null, 0, -1000);
		fail.partical_Exp = Obj("Explosion", null, 0, -1000);
		player.AddComponent<Collider>().size = new Vector3(10, 4, 10);

		EndPoint end = Obj("EndPoint", null, 0, 20, 2000).AddComponent<EndPoint>();
		end.Hero = player.transform;
		end.targets.Add(player.transform);
		end.rankTxt = Text("Rank", null, 0.9f, 0.9f);
		float[] path = { 20, 500, 60, 1000, 60, 1500, 20, 2000 };
		for (int i = 1; i <= 4; i++)
		{
			float x = i * 20 - 50;
			GameObject opponent = Obj("Opponents" + i, null, x, 20);
			end.targets.Add(opponent.transform);
			switch (i)
			{
				case 1:
					movebetween a = opponent.AddComponent<movebetween>();
					a.waypoints = Path(x, path);
					a.minspeed = 40;
					a.maxspeed = 60;
					break;
				case 2:
					movebetween1 b = opponent.AddComponent<movebetween1>();
					b.waypoints = Path(x, path);
					b.minspeed = 40;
					b.maxspeed = 60;
					break;
				case 3:
					movebetween2 c = opponent.AddComponent<movebetween2>();
					c.waypoints = Path(x, path);
					c.speed = 45;
					break;
				default:
					movebetween3 d = opponent.AddComponent<movebetween3>();
					d.waypoints = Path(x, path);
					d.speed = 45;
					break;
			}
		}
		GameObject water = Obj("Water", null, 0, -10, 1000);
		water.tag = "WaterEffect";
		water.AddComponent<Collider>().size = new Vector3(4000, 20, 4000);
		GameObject blast = Obj("Blast", null, 200, 20, 800);
		blast.tag = "BlastEffect";
		blast.AddComponent<Collider>().size = new Vector3(40, 40, 40);
		new GameObject("SteeringWheel").AddComponent<steerworking>().wheelTexture = new Texture2D("wheel");

		Transform root = Obj("PausePages", null, 0, 0).transform;
		PausePages pause = root.gameObject.AddComponent<PausePages>();
		Markers(root, 3, "pageupupposs", "Ppageupupposs");
		Markers(root, -3, "pagedowndownposs");
		Markers(root, 0, "pagedownmainposs", "PHomeBtnPos", "PMoreGamesBtnPos", "PRetryBtnPos", "PSoundBtnPos", "PTitlePos", "PCloseBtnPos");
		Tex("PausePageBtn", root, 0.95f, 0.92f, 80, 80, 20);
		pause.pauseup = Obj("PauseUp", root, 0, 0);
		Background("PausePageBg", pause.pauseup.transform);
		Tex("PauseSmallBg", pause.pauseup.transform, 0.5f, 0.45f, 600, 400, 5);
		Tex("PauseTitle", pause.pauseup.transform, 0.5f, 0.65f, 300, 80, 10);
		Tex("CloseBtn", pause.pauseup.transform, 0.77f, 0.79f, 80, 80, 25);
		pause.pausedown = Obj("PauseDown", root, 0, 0);
		Tex("PHomeBtn", pause.pausedown.transform, 0.3f, 0.23f, 160, 80, 25);
		Tex("MoreGames", pause.pausedown.transform, 0.35f, 0.45f, 160, 80, 25);
		Tex("PRetryBtn", pause.pausedown.transform, 0.65f, 0.42f, 160, 80, 25);
		muteplayareya soundButton = Tex("PSoundBtn", pause.pausedown.transform, 0.7f, 0.23f, 160, 80, 25).AddComponent<muteplayareya>();
		soundButton.muteTex = new Texture2D("mute");
		soundButton.unMuteTex = new Texture2D("unmute");
		if (n == 1) Tex("CloseHelp", Tex("Levelhelp", root, 0.5f, 0.5f, 600, 300, 30).transform, 0.35f, 0.2f, 80, 80, 31);
	}

	/// <summary>A plane on a glide path down through w1 to w4, each facing from the point before;
	/// it sits below take-off height, so FlightMove leaves it still and the path alone moves it.</summary>
	static void Landing()
	{
		GameObject plane = Obj("Plane", null, 0, 150, -50);
		plane.AddComponent<FlightMove>();
		waypoints path = plane.AddComponent<waypoints>();
		path.waypoints1 = new Transform[4];
		path.waypointRadius = 5;
		Vector3 last = plane.transform.position;
		for (int i = 1; i <= 4; i++)
		{
			Transform w = Obj("w" + i, null, 0, 160 - 30 * i, 100 * (i - 1)).transform;
			Vector3 d = w.position - last;
			w.rotation = Quaternion.Euler((float)(Math.Atan2(-d.y, d.z) * 180 / Math.PI), 0, 0);
			last = w.position;
		}
	}

	static void LegacyLevel()
	{
		GameObject plane = Obj("Plane", null, 0, 0);
		plane.AddComponent<Rigidbody>();
		FlightMove_old flight = plane.AddComponent<FlightMove_old>();
		flight.wheelFL = Obj("WheelFL", plane.transform, 0, -1, 3).AddComponent<WheelCollider>();
		flight.wheelRL = Obj("WheelRL", plane.transform, -2, -1, -2).AddComponent<WheelCollider>();
		flight.wheelRR = Obj("WheelRR", plane.transform, 2, -1, -2).AddComponent<WheelCollider>();

		Transform root = Obj("PausePages", null, 0, 0).transform;
		PausePages_old pause = root.gameObject.AddComponent<PausePages_old>();
		Markers(root, 3, "pageupupposs", "Ppageupupposs");
		Markers(root, -3, "pagedowndownposs");
		Markers(root, 0, "pageupmainposs", "pagedownmainposs");
		Tex("PausePageBtn", root, 0.95f, 0.92f, 80, 80, 20);
		pause.pauseup = Obj("PauseUp", root, 0, 3);
		Tex("PauseTitle", pause.pauseup.transform, 0.5f, 0.65f, 300, 80, 10);
		Tex("CloseBtn", pause.pauseup.transform, 0.77f, 0.79f, 80, 80, 25);
		pause.pausedown = Obj("PauseDown", root, 0, -3);
		Tex("HomeBtn", pause.pausedown.transform, 0.3f, 0.23f, 160, 80, 25);
		Tex("RetryBtn", pause.pausedown.transform, 0.65f, 0.42f, 160, 80, 25);
	}

	static void Platformer()
	{
		GameObject player = Obj("Player", null, 0, 0);
		player.tag = "Player";
		player.AddComponent<Platformer2DUserControl>();
		player.AddComponent<Collider2D>().size = new Vector2(1, 2);
		GameObject restarter = Obj("Restarter", null, 20, 0);
		restarter.AddComponent<Restarter>();
		restarter.AddComponent<Collider2D>().size = new Vector2(1, 10);
	}

	static void Car()
	{
		CarController car = new GameObject("Car").AddComponent<CarController>();
		GameObject light = new GameObject("BrakeLight");
		light.AddComponent<Renderer>();
		light.AddComponent<BrakeLight>().car = car;
	}
}
