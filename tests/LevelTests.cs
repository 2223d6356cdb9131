/*
 * Covers level failure, crash flags, ad calls, a platformer character, a scene restarter and a
 * brake light. Each test starts a scene and steps frames or simulated seconds, then checks flags,
 * loaded scene names, positions and printed lines.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// One frame runs after the move so the scripts react to the new position before the caller
	/// asserts.
	/// </summary>
	static void MovePlayerTo(float x, float y, float z)
	{
		Play.Object("Player").transform.position = new Vector3(x, y, z);
		Host.Frame();
	}

	[Fact]
	public void DivingIntoTheWaterOpensTheFailPageTwoSecondsLater()
	{
		Play.Start("level2");
		Host.SetAxis("Jump", 1);
		Host.SetAxis("Vertical", -1);
		// Steps at most 600 frames and stops on the first frame the fail flag is set, so the
		// timing checks that follow count from that frame.
		for (int i = 0; i < 600 && !LevelFail.levelFailBool; i++) Host.Frame();
		Assert.True(LevelFail.levelFailBool);
		Assert.False(LevelFail.forcrashadd);
		Assert.NotNull(Play.Object("Splash(Clone)"));
		Host.Wait(1.9f);
		Assert.Equal("level2", Application.loadedLevelName);
		Host.Wait(0.2f);
		Assert.Equal("LevelFailedPage", Application.loadedLevelName);
	}

	[Fact]
	public void BlastSetsTheCrashFlagUnlessTheLevelHadFailed()
	{
		Play.Start("level2");
		MovePlayerTo(200, 20, 800);
		Assert.True(LevelFail.forcrashadd && LevelFail.levelFailBool);
		Assert.Equal(new Vector3(200, 20, 800), Play.At("Explosion(Clone)"));
		Play.Start("level2");
		// The level fails first at (0, 0, 100), which is what keeps the later blast from setting
		// forcrashadd.
		MovePlayerTo(0, 0, 100);
		MovePlayerTo(200, 20, 800);
		Assert.False(LevelFail.forcrashadd);
		Assert.True(LevelFail.levelFailBool);
		Assert.NotNull(Play.Object("Explosion(Clone)"));
		Host.Wait(2);
		Assert.Equal("LevelFailedPage", Application.loadedLevelName);
	}

	[Fact]
	public void FailPageWaitsForTheLevelToStillBeFailed()
	{
		Play.Start("level2");
		MovePlayerTo(0, 0, 100);
		LevelFail.levelFailBool = false;
		Host.Wait(2.5f);
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void InterstitialIsCachedAtStartAndShownOnCall()
	{
		Play.Start("MenuPage");
		Assert.Contains("renlatia chartboost cacheInterstitials", Play.Printed());
		Play.Object("CBMessages").SendMessage("showInterstitial");
		Assert.Contains("Chartboost: interstitial shown at Default", Play.Printed());
	}

	[Fact]
	public void CharacterMovesSprintsAndJumpsOncePerPress()
	{
		Play.Start("Platformer");
		Transform player = Play.Object("Player").transform;
		Host.SetAxis("Horizontal", 1);
		Host.Wait(0.5f);
		// At an axis value of 1, about 5 units in 0.5 seconds is a walk near 10 per second. With
		// LeftControl held, the next 0.5 seconds add about 10 more, near 20 per second.
		Assert.InRange(player.position.x, 4.5f, 5.5f);
		Host.SetKey(KeyCode.LeftControl, true);
		Host.Wait(0.5f);
		Assert.InRange(player.position.x, 14.5f, 15.5f);
		Host.SetAxis("Horizontal", 0);
		Host.SetAxis("Jump", 1);
		Host.Wait(0.2f);
		Assert.True(player.position.y > 1);
		Host.Wait(1);
		Assert.Equal(0, player.position.y);
		Host.Wait(0.5f);
		// Jump is still held, and GetButtonDown in the Input stub is true only when lastAxes holds
		// 0 or has no entry for the button, so no second jump starts.
		Assert.Equal(0, player.position.y);
		Host.SetAxis("Jump", 0);
		// One frame with Jump at 0 lets the button read as newly pressed again.
		Host.Frame();
		Host.SetAxis("Jump", 1);
		Host.Wait(0.2f);
		Assert.True(player.position.y > 1);
	}

	[Fact]
	public void RestarterReloadsTheSceneWhenThePlayerEntersIt()
	{
		Play.Start("Platformer");
		Play.Printed();
		Play.Object("Player").tag = "Untagged";
		Play.Object("Player").transform.position = new Vector3(20, 0, 0);
		Host.Wait(0.1f);
		Assert.DoesNotContain("Loaded scene", Play.Printed());
		Play.Object("Player").tag = "Player";
		Play.Object("Player").transform.position = new Vector3(30, 0, 0);
		Host.Frame();
		// Moving out to x 30 and back to 20 makes the player enter the restarter again, this time
		// tagged Player.
		Play.Object("Player").transform.position = new Vector3(20, 0, 0);
		Host.Frame();
		Assert.Contains("Loaded scene Platformer", Play.Printed());
		Assert.Equal(0, Play.At("Player").x);
	}

	[Fact]
	public void BrakeLightIsLitOnlyWhileBraking()
	{
		Play.Start("Car");
		Renderer light = Play.Object("BrakeLight").renderer;
		Assert.False(light.enabled);
		Host.SetAxis("Vertical", -0.5f);
		Host.Frame();
		Assert.True(light.enabled);
		Host.SetAxis("Vertical", 1);
		Host.Frame();
		Assert.False(light.enabled);
	}
}
