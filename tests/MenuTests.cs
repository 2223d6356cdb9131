/*
 * Drives the menu scene through the Play helpers and checks page positions, saved values, printed
 * output and which scene loads next. Each test begins from Play.Start or a manual Host.Reset, so
 * no state carries between tests. Positions are read after fixed waits, so each wait must outlast
 * the slide it follows or the asserted coordinates are not yet reached.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Waits out the title, then taps TapToRace and the given level, two seconds apart, ending on
	/// whatever page that level opens.
	/// </summary>
	static void ToPlanePage(string level = "level1")
	{
		Host.Wait(2.5f);
		Play.Clicks(2, "TapToRace", level);
	}

	[Fact]
	public void TitleLeadsToLevelSelectAndBackReloadsTheMenu()
	{
		Play.Start("MenuPage");
		Host.Wait(2.5f);
		Play.Clicks(2, "TapToRace");
		Assert.Equal(0, Play.At("Levels").y);
		Assert.Equal(0, Play.At("LevelSelect").y);
		Assert.Equal(3, Play.At("TapToRace").x);
		// Discards everything printed so far, so the next check sees only what the back button
		// printed.
		Play.Printed();
		Play.Clicks(0.1f, "LevelBackBtn");
		Assert.Contains("Loaded scene MenuPage", Play.Printed());
		Assert.Equal(-3, Play.At("TapToRace").x);
		// With this flag set before the reload, the menu opens on level select; back then slides
		// Levels to -3 and TapToRace to 0.5 without another load.
		MenuPage.fromlvlcompage = true;
		Host.Load("MenuPage");
		Host.Wait(2);
		Assert.Equal(0, Play.At("Levels").y);
		Play.Clicks(2.5f, "LevelBackBtn");
		Assert.Equal(-3, Play.At("Levels").y);
		Assert.Equal(0.5f, Play.At("TapToRace").x);
	}

	[Fact]
	public void LevelStripPagesBetweenItsEnds()
	{
		Play.Start("MenuPage");
		Host.Wait(2.5f);
		Play.Clicks(2, "TapToRace");
		// The previous button starts out of view at x -2; five next taps reach the last page,
		// where the next button leaves the same way.
		Assert.Equal(-2, Play.At("lvlPrewBtn").x);
		Play.Clicks(1.1f, "lvlNextBtn", "lvlNextBtn", "lvlNextBtn", "lvlNextBtn", "lvlNextBtn");
		Assert.Equal(-5, Play.At("Levels").x);
		Assert.Equal(-2, Play.At("lvlNextBtn").x);
		Assert.Equal(0.3f, Play.At("level11").x, 3);
		Play.Clicks(1.1f, "lvlPrewBtn");
		Assert.Equal(-4, Play.At("Levels").x);
		Assert.Equal(0.9f, Play.At("lvlNextBtn").x, 3);
	}

	[Fact]
	public void HomeOnThePlanePageReloadsTheMenu()
	{
		Play.Start("MenuPage");
		ToPlanePage();
		Play.Printed();
		Play.Clicks(0.1f, "UgHomeBtn");
		Assert.Contains("Loaded scene MenuPage", Play.Printed());
	}

	[Fact]
	public void SavedCountUnlocksLevelsAndAnOpenLevelLeadsToThePlanePage()
	{
		// Start takes saved values as key and value pairs; three unlocked levels hide the locks on
		// levels two and three but not on four.
		Play.Start("MenuPage", GameEnums.TotalUnlockedLevs, 3);
		Assert.False(Play.Active("Lock2"));
		Assert.False(Play.Active("Lock3"));
		Assert.True(Play.Active("Lock4"));
		ToPlanePage("level3");
		Assert.Equal(3, MenuPage.currentLevel);
		Assert.Equal(0, Play.At("PlanePage").y);
		Assert.Equal(0.5f, Play.At("PlanePlayBtn1").y);
	}

	[Fact]
	public void LockedLevelLeadsToTheStore()
	{
		Play.Start("MenuPage", GameEnums.TotalUnlockedLevs, 1);
		// Level two is beyond the one unlocked level, so currentLevel stays 1 and the store opens
		// while the plane page stays at y 3.
		ToPlanePage("level2");
		Assert.Equal(1, MenuPage.currentLevel);
		Assert.Equal(0, Play.At("StoreUp").y);
		Assert.Equal(3, Play.At("PlanePage").y);
	}

	[Fact]
	public void BuyingAPlaneTakesThePriceAndShowsItsPlayButton()
	{
		Play.Start("MenuPage", GameEnums.totmoney, 50000);
		ToPlanePage();
		Play.Clicks(1.1f, "UgNextbtn");
		Assert.True(Play.Active("PlaneLock2") && Play.Active("Plane2Cost") && Play.Active("PlaneBuyBtn2"));
		Assert.Equal(-1, Play.At("PlanePlayBtn1").y);
		Play.Clicks(0.5f, "PlaneBuyBtn2");
		// 50000 saved less 5000 left gives a plane-two price of 45000, which is why the next test
		// saves 45000 - 1 to fall one coin short.
		Assert.Equal(5000, PlayerPrefs.GetInt(GameEnums.totmoney));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.PlaneNumber2));
		Assert.Equal("5000", Play.Object("TotalMoney").guiText.text);
		Assert.False(Play.Active("PlaneLock2") || Play.Active("PlaneBuyBtn2"));
		Assert.Equal(0.5f, Play.At("PlanePlayBtn2").y);
	}

	[Fact]
	public void TooFewCoinsLeadToTheStore()
	{
		Play.Start("MenuPage", GameEnums.totmoney, 45000 - 1);
		ToPlanePage();
		Play.Clicks(1.1f, "UgNextbtn");
		Play.Clicks(2, "PlaneBuyBtn2");
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.PlaneNumber2));
		// Nothing is deducted on a failed purchase: the money stays at 44999 and the store opens
		// instead.
		Assert.Equal(44999, MenuPage.Money);
		Assert.Equal(0, Play.At("StoreUp").y);
	}

	[Fact]
	public void OwnedPlaneShowsItsPlayButtonAndTheCarouselEndsAtPlaneFive()
	{
		Play.Start("MenuPage", GameEnums.PlaneNumber3, "true");
		ToPlanePage();
		Play.Clicks(1.1f, "UgNextbtn", "UgNextbtn");
		Assert.False(Play.Active("PlaneLock3") || Play.Active("PlaneBuyBtn3"));
		Assert.Equal(0.5f, Play.At("PlanePlayBtn3").y);
		// Two next taps put the carousel at x 20; two more reach plane five, the end, where the
		// next button moves out to x 2.
		Assert.Equal(20, Play.At("AirPlanes").x);
		Play.Clicks(1.1f, "UgNextbtn", "UgNextbtn");
		Assert.Equal(2, Play.At("UgNextbtn").x);
		Assert.True(Play.Active("PlaneBuyBtn5"));
		Play.Clicks(1.1f, "UgPreviewbtn");
		Assert.Equal(0.95f, Play.At("UgNextbtn").x, 3);
		Assert.True(Play.Active("PlaneBuyBtn4"));
	}

	[Fact]
	public void PlayButtonOpensTheLevelThroughLoading()
	{
		Play.Start("MenuPage", GameEnums.PlaneNumber2, "true");
		ToPlanePage();
		Play.Clicks(1.1f, "UgNextbtn");
		Play.Clicks(0.1f, "PlanePlayBtn2");
		// The play button goes through the Loading scene first, with the chosen plane and level
		// stored in statics; a second later Loading has opened level1.
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(2, MenuPage.planenumber);
		Assert.Equal("level1", Loading.levelName);
		Host.Wait(1);
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingWaitsForALevelThatIsNotThere()
	{
		Play.Start("MenuPage");
		// level13 is treated as absent: three seconds on, Loading is still the open scene rather
		// than any level.
		Loading.levelName = "level13";
		Host.Load("Loading");
		Host.Wait(3);
		Assert.Equal("Loading", Application.loadedLevelName);
	}

	[Fact]
	public void SettingsAndStorePagesSlideIn()
	{
		Play.Start("MenuPage");
		ToPlanePage();
		Play.Clicks(2, "UgSettingBtn");
		Assert.Equal(0, Play.At("SettingsUp").y);
		Assert.Equal(0, Play.At("SettingsDown").y);
		Assert.Equal(-1, Play.At("PlanePlayBtn1").y);
		Play.Start("MenuPage");
		ToPlanePage();
		Play.Clicks(2, "UgStoreButton");
		Assert.Equal(0, Play.At("StoreDown").y);
		Play.Printed();
		Play.Clicks(0.1f, "StoreMRBtn");
		Assert.Contains("gameConfigs: more games", Play.Printed());
		Play.Clicks(0.1f, "StoreHomeBtn");
		Assert.Equal(-3, Play.At("StoreDown").y);
	}

	[Fact]
	public void MoneyLabelAndButtonsAreSizedFromTheScreen()
	{
		Host.Reset();
		Host.SetScreen(1920, 1080);
		Scenes.Boot();
		PlayerPrefs.SetInt(GameEnums.totmoney, 1234);
		Host.Load("MenuPage");
		Host.Frame();
		GUIText money = Play.Object("TotalMoney").guiText;
		Assert.Equal("1234", money.text);
		// Integer division: 1920 / 35 is 54, so the font size follows the screen width set above
		// rather than a fixed value.
		Assert.Equal(1920 / 35, money.fontSize);
		Rect tap = Play.Object("TapToRace").guiTexture.pixelInset;
		Assert.Equal(new[] { -180f, -60, 360, 120 }, new[] { tap.x, tap.y, tap.width, tap.height });
		Rect bg = Play.Object("MenuBg").guiTexture.pixelInset;
		Assert.Equal(new[] { -960f, -540, 1920, 1080 }, new[] { bg.x, bg.y, bg.width, bg.height });
	}

	[Fact]
	public void MenuAndLevelSelectRunTheirAdActions()
	{
		Play.Start("MenuPage");
		Host.Wait(1.4f);
		// The menu's ad actions are printed between 1.4 and 1.6 seconds after start, so this pair
		// of waits brackets that moment.
		Assert.DoesNotContain("MENU_page", Play.Printed());
		Host.Wait(0.2f);
		Assert.Contains("gameConfigs: actions for MENU_page", Play.Printed());
		Host.Wait(1);
		Play.Clicks(1.3f, "TapToRace");
		Assert.Contains("gameConfigs: actions for LEVELCOMPLETE_page", Play.Printed());
		Play.Clicks(0.1f, "MoreGames");
		Assert.Contains("gameConfigs: more games", Play.Printed());
	}

	[Fact]
	public void TestLoadingSceneStretchesItsBackground()
	{
		Play.Start("GameLoadingtest");
		Rect bg = Play.Object("MenuBg").guiTexture.pixelInset;
		Assert.Equal(new[] { 0f, 0, 1280, 720 }, new[] { bg.x, bg.y, bg.width, bg.height });
	}
}
