/*
 * Checks the in-level pause menus, the older sliding pause panels and both mute buttons by
 * clicking them and reading time scale, listener volume, the mute statics and which buttons are
 * shown. Several tests click without waiting or with very short waits on purpose, to observe the
 * moment before a delayed freeze or a scene load completes.
 */
using UnityEngine;
using Xunit;

public class PauseTests
{
	/// <summary>
	/// Pause buttons are hidden by disabling their texture, so visibility is read from that flag
	/// rather than from the object's active state.
	/// </summary>
	static bool Shown(string name) { return Play.Object(name).guiTexture.enabled; }

	[Fact]
	public void PauseMutesAndFreezesAndCloseResumes()
	{
		Play.Start("level2");
		Assert.False(Shown("PRetryBtn") || Shown("PausePageBg"));
		Play.Clicks(0.05f, "PausePageBtn");
		Assert.True(Shown("PRetryBtn") && Shown("PHomeBtn") && Shown("CloseBtn") && Shown("PauseTitle"));
		Assert.True(muteplayareya.mute1);
		Assert.Equal(0, AudioListener.volume);
		// Pausing mutes at once but freezes only after a short delay: time scale is still 1 here
		// and 0 a tenth of a second later.
		Assert.Equal(1, Time.timeScale);
		Host.Wait(0.1f);
		Assert.Equal(0, Time.timeScale);
		Play.Clicks(0.1f, "MoreGames", "CloseBtn");
		Assert.Contains("gameConfigs: more games", Play.Printed());
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.False(muteplayareya.mute1 || Shown("PRetryBtn"));
		// Closing before the delayed freeze lands must cancel it, so time scale is still 1 well
		// after that delay.
		Play.Clicks(0.05f, "PausePageBtn", "CloseBtn");
		Host.Wait(0.2f);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseUnmutesOnlyWhatItMuted()
	{
		Play.Start("level2");
		muteplayareya.mute1 = true;
		AudioListener.volume = 0;
		Play.Clicks(0.2f, "PausePageBtn", "CloseBtn");
		// Sound muted before pausing stays muted on close; pause only restores what it turned off
		// itself.
		Assert.Equal(0, AudioListener.volume);
		Assert.True(muteplayareya.mute1);
	}

	[Fact]
	public void RetryReopensTheLevelAndHomeTheMenuThroughLoading()
	{
		Play.Start("level3");
		Play.Clicks(0.2f, "PausePageBtn");
		// Click without a wait, so the scene is still Loading when checked; retry also restores
		// time scale and volume.
		Play.Click("PRetryBtn");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("level3", Loading.levelName);
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Host.Wait(1.1f);
		Assert.Equal("level3", Application.loadedLevelName);
		Play.Clicks(0.2f, "PausePageBtn");
		Play.Clicks(1.1f, "PHomeBtn");
		Assert.Equal("MenuPage", Application.loadedLevelName);
	}

	[Fact]
	public void HiddenPauseButtonsIgnoreClicks()
	{
		Play.Start("level2");
		// None of these are visible before pausing, so clicking them must neither load a scene nor
		// print.
		Play.Clicks(0.2f, "PRetryBtn", "PHomeBtn", "MoreGames");
		Assert.Equal("level2", Application.loadedLevelName);
		Assert.DoesNotContain("more games", Play.Printed());
	}

	[Fact]
	public void LevelOneHelpFreezesTheGameAndBlocksPauseUntilClosed()
	{
		Play.Start("level1");
		// Level one opens frozen under its help panel, and pause does nothing until CloseHelp
		// slides the help away and resumes.
		Assert.Equal(0, Time.timeScale);
		Play.Clicks(0.2f, "PausePageBtn");
		Assert.False(Shown("CloseBtn"));
		Play.Clicks(1.6f, "CloseHelp");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(3, Play.At("Levelhelp").y);
		Play.Clicks(0.2f, "PausePageBtn");
		Assert.True(Shown("CloseBtn"));
	}

	[Fact]
	public void OlderPausePanelsSlideInFreezeAfterASecondAndSlideOut()
	{
		Play.Start("LegacyLevel");
		// The older panels freeze after about a second: not yet at 0.9 seconds, done by 1.1.
		Play.Clicks(0.9f, "PausePageBtn");
		Assert.Equal(1, Time.timeScale);
		Host.Wait(0.2f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(0, Play.At("PauseUp").y, 2);
		Assert.Equal(0, Play.At("PauseDown").y, 2);
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Play.Clicks(1.1f, "CloseBtn");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(3, Play.At("PauseUp").y);
		Assert.Equal(-3, Play.At("PauseDown").y);
		Play.Clicks(0.5f, "PausePageBtn", "CloseBtn");
		Host.Wait(1);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void OlderRetryLoadsTheLevelDirectlyAndHomeGoesThroughLoading()
	{
		Play.Start("LegacyLevel");
		// Retry here opens the level named from currentLevel directly, so setting 4 gives level4
		// with no Loading step.
		MenuPage.currentLevel = 4;
		Play.Clicks(1.2f, "PausePageBtn");
		Play.Clicks(0.1f, "RetryBtn");
		Assert.Equal("level4", Application.loadedLevelName);
		Assert.Equal(1, AudioListener.volume);
		Play.Start("LegacyLevel");
		Play.Clicks(1.2f, "PausePageBtn");
		Play.Click("HomeBtn");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal("MenuPage", Loading.levelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MenuMuteButtonTogglesTheSoundAndDimsItself()
	{
		Play.Start("MenuPage");
		Host.Wait(2.5f);
		Play.Clicks(2, "TapToRace", "level1", "UgSettingBtn");
		Play.Clicks(1, "SoundBtn");
		Assert.True(mute.mute1);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0.5f, Play.Object("SoundBtn").guiTexture.color.a);
		Play.Clicks(1, "SoundBtn");
		Assert.False(mute.mute1);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Play.Object("SoundBtn").guiTexture.color.a);
		// A third tap mutes again; after loading level2 the in-game mute flag and icon show mute,
		// carried over from the menu's choice.
		Play.Clicks(1, "SoundBtn");
		Host.Load("level2");
		Host.Frame();
		Assert.True(muteplayareya.mute1);
		Assert.Equal("mute", Play.Object("PSoundBtn").guiTexture.texture.name);
	}

	[Fact]
	public void InGameMuteButtonTogglesTheSoundAndItsIcon()
	{
		Play.Start("level2");
		Play.Clicks(0.2f, "PausePageBtn");
		// The icon reads mute because opening pause muted the sound; the first tap unmutes.
		Assert.Equal("mute", Play.Object("PSoundBtn").guiTexture.texture.name);
		Play.Clicks(0.1f, "PSoundBtn");
		Assert.False(muteplayareya.mute1);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("unmute", Play.Object("PSoundBtn").guiTexture.texture.name);
		Play.Clicks(0.1f, "PSoundBtn");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("mute", Play.Object("PSoundBtn").guiTexture.texture.name);
	}
}
