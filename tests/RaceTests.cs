/*
 * Runs level two and checks the race logic: the countdown, the hero's rank against the opponents,
 * and the waypoint movers' speeds, path ends and gizmos. Some tests set
 * AeroplaneUserControl.startGameNow themselves to skip the countdown, and change mover fields
 * before it, so speeds and loop behaviour are known.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void CountdownReleasesTheRaceASecondAfterGo()
	{
		Play.Start("level2");
		Host.Wait(3.2f);
		Assert.Equal(0.4f, Play.At("go").x, 3);
		// Go is on screen at 3.2 seconds but the race is not released until after about 4.1
		// seconds in total.
		Assert.False(AeroplaneUserControl.startGameNow);
		Host.Wait(0.9f);
		Assert.True(AeroplaneUserControl.startGameNow);
		Host.Wait(4);
		Assert.Equal(3, Play.At("go").x);
	}

	[Fact]
	public void HeroRankFollowsTheDistancesToTheFinish()
	{
		Play.Start("level2");
		Assert.Equal(1, EndPoint.heroRank);
		Host.Wait(5.5f);
		Assert.Equal(5, EndPoint.heroRank);
		Assert.Equal("5", Play.Object("Rank").guiText.text);
		// Moving the player to z 1000 ranks it first after one frame, so the rank comes from
		// distances to the finish.
		Play.Object("Player").transform.position = new Vector3(0, 20, 1000);
		Host.Frame();
		Assert.Equal(1, EndPoint.heroRank);
	}

	[Fact]
	public void OpponentsFollowTheirWaypointsOnceTheRaceStarts()
	{
		Play.Start("level2");
		Host.Wait(4);
		Assert.Equal(0, Play.At("Opponents1").z);
		Host.Wait(2.1f);
		Assert.InRange(Play.At("Opponents1").z, 75, 105);
		Assert.InRange(Play.At("Opponents2").z, 75, 105);
		Assert.InRange(Play.At("Opponents3").z, 67, 95);
		Assert.InRange(Play.At("Opponents4").z, 67, 95);
	}

	[Fact]
	public void BurstSpeedGivesWayToRandomSpeedsInTheirRange()
	{
		Play.Start("level2");
		movebetween first = Play.Object("Opponents1").GetComponent<movebetween>();
		movebetween1 second = Play.Object("Opponents2").GetComponent<movebetween1>();
		first.minspeed = second.minspeed = 10;
		first.maxspeed = second.maxspeed = 20;
		AeroplaneUserControl.startGameNow = true;
		Host.Wait(5.9f);
		// Precision 0 rounds both sides: 50 units a second over 5.9 seconds is 295.
		Assert.Equal(50 * 5.9f, Play.At("Opponents1").z, 0);
		Host.Wait(1);
		float z = Play.At("Opponents1").z;
		Assert.Equal(50 * 6.9f, Play.At("Opponents2").z, 0);
		Host.Wait(2);
		// Two seconds at a random speed from 10 to 20 covers between 20 and 40.
		Assert.InRange(Play.At("Opponents1").z - z, 20, 40);
	}

	[Fact]
	public void PathEndsStopTheScriptUnlessItLoops()
	{
		Play.Start("level2");
		movebetween2 stops = Play.Object("Opponents3").GetComponent<movebetween2>();
		movebetween3 loops = Play.Object("Opponents4").GetComponent<movebetween3>();
		loops.loop = true;
		AeroplaneUserControl.startGameNow = true;
		Host.Wait(50);
		Assert.False(stops.enabled);
		Assert.True(loops.enabled);
		Vector3 stopped = Play.At("Opponents3"), looping = Play.At("Opponents4");
		Host.Wait(1);
		// The stopping path rests within 2 units of its last waypoint and no longer moves, while
		// the looping one has turned and travelled 40 to 50 back toward smaller z.
		Assert.InRange(Vector3.Distance(stopped, new Vector3(10, 20, 2000)), 0, 2);
		Assert.Equal(stopped, Play.At("Opponents3"));
		Assert.InRange(looping.z - Play.At("Opponents4").z, 40, 50);
	}

	[Fact]
	public void PathsDrawTheirWaypointsAsGizmos()
	{
		Play.Start("level2");
		Play.Printed();
		Host.Draw();
		string drawn = Play.Printed();
		Assert.Contains("draw: sphere (-30.00, 20.00, 500.00) radius 1 RGBA(0.90, 0.00, 0.00, 0.30)", drawn);
		Assert.Contains("draw: line (-30.00, 60.00, 1500.00) to (-30.00, 20.00, 2000.00) RGBA(1.00, 0.00, 0.00, 1.00)", drawn);
		// Splitting on a marker gives one more piece than there are matches, hence the minus one.
		Assert.Equal(16, drawn.Split("draw: sphere").Length - 1);
		Assert.Equal(12, drawn.Split("draw: line").Length - 1);
	}

	[Fact]
	public void CountdownDigitsAreSizedFromTheReferenceWidth()
	{
		Host.Reset();
		Host.SetScreen(1920, 1080);
		Scenes.Boot();
		MenuPage.currentLevel = 2;
		Host.Load("level2");
		Host.Frame();
		Rect one = Play.Object("one").guiTexture.pixelInset;
		Assert.Equal(new[] { 0f, 0, 192, 144 }, new[] { one.x, one.y, one.width, one.height });
		// Integer division: 1920 / 45 is 42.
		Assert.Equal(1920 / 45, Play.Object("Rank").guiText.fontSize);
	}
}
