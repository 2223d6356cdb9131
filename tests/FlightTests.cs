/*
 * Each test starts a scene, holds an axis, key or touch for some simulated seconds, then checks
 * transforms, static fields of the game scripts and printed lines. Drawn output is read only after
 * Host.Draw, because GUI.Print writes nothing unless GUI.drawing is set.
 */
using UnityEngine;
using Xunit;

public class FlightTests
{
	static Transform Player() { return Play.Object("Player").transform; }

	[Fact]
	public void JumpSetsTheSpeedAndTheTakeoffLabelShowsIt()
	{
		Play.Start("level2");
		Host.SetAxis("Jump", 1);
		Host.Wait(1);
		// With Jump held for one second, z should land near 10, a speed of about 10 per second,
		// which is the value the takeoff label then shows.
		Assert.InRange(Player().position.z, 9, 11);
		Play.Printed();
		Host.Draw();
		// GUI.Label builds this line. The Rect 40, 40, 100, 100 prints with one decimal per field,
		// followed by the quoted text and the style's font size.
		Assert.Contains("label (x:40.0, y:40.0, width:100.0, height:100.0) \"takeoff10\" size 20", Play.Printed());
	}

	[Fact]
	public void LeftInputTurnsAndBanksLeftAndRightInputRight()
	{
		Play.Start("level2");
		Host.SetAxis("Horizontal", -1);
		Host.Wait(0.5f);
		// A y component below -0.1 means a yaw of roughly 11.5 degrees or more, since 2 ×
		// asin(0.1) ≈ 11.5. The z component measures the bank the same way.
		Assert.True(Player().rotation.y < -0.1f && Player().rotation.z < -0.05f);
		Play.Start("level2");
		Host.SetAxis("Horizontal", 1);
		Host.Wait(0.5f);
		Assert.True(Player().rotation.y > 0.1f && Player().rotation.z > 0.05f);
	}

	[Fact]
	public void PitchStopsNearHalfAQuaternionTurnEitherWay()
	{
		Play.Start("level2");
		Host.SetAxis("Vertical", -1);
		Host.Wait(8);
		// With no other turn, an x component of 0.5 is a pitch of 60 degrees, because sin(30°) =
		// 0.5.
		Assert.InRange(Player().rotation.x, 0.49f, 0.51f);
		Host.SetAxis("Vertical", 1);
		Host.Wait(12);
		Assert.InRange(Player().rotation.x, -0.51f, -0.49f);
	}

	[Fact]
	public void AboveTakeOffAltitudeTheSpeedIs100AndTheNoseLevelsOut()
	{
		Play.Start("level2");
		Player().position = new Vector3(0, 400, 0);
		Host.SetAxis("Vertical", 1);
		Host.Wait(3);
		Assert.True(Player().rotation.x < -0.2f);
		Host.SetAxis("Vertical", 0);
		Host.Wait(4);
		Assert.InRange(Player().rotation.x, -0.01f, 0.01f);
		float z = Player().position.z;
		Host.Wait(1);
		Assert.InRange(Player().position.z - z, 99, 101);
	}

	[Fact]
	public void OlderFlightTaxisUntilTheRunwayTimerEndsThenClimbs()
	{
		Play.Start("LegacyLevel");
		Transform plane = Play.Object("Plane").transform;
		Host.SetAxis("Horizontal", 1);
		Host.SetAxis("Vertical", 0.5f);
		Host.Wait(5);
		Assert.Equal(750, Play.Object("WheelRR").GetComponent<WheelCollider>().motorTorque);
		Assert.Equal(Vector3.zero, plane.position);
		Assert.Equal(0, plane.localEulerAngles.y);
		Host.Wait(1.2f);
		Assert.True(plane.position.y > 0 && plane.position.z > 0);
		Assert.False(plane.rigidbody.useGravity);
		// eulerAngles wraps into the range 0 to 360, so a nose-up pitch of -20 degrees reads as
		// 340 here.
		Assert.InRange(plane.localEulerAngles.x, 330, 359);
		Assert.InRange(plane.localEulerAngles.y, 40, 70);
		Assert.Equal(0, Play.Object("WheelRR").GetComponent<WheelCollider>().motorTorque);
		Play.Printed();
		Host.Draw();
		string drawn = Play.Printed();
		// The altitude text is matched through float's own ToString, so it must agree with the
		// label to every printed digit.
		Assert.Contains("\"" + plane.position.y + "\" size 20", drawn);
		Assert.Contains("\"CurrentSpeed" + plane.rigidbody.velocity.magnitude + "\"", drawn);
	}

	[Fact]
	public void WheelFollowsTheDragAndCentresWhenReleased()
	{
		Play.Start("level2");
		Assert.Contains("gameConfigs: actions for INGAME_page", Play.Printed());
		Host.Touch(new Vector2(1100, 90));
		Host.Wait(0.1f);
		Host.Touch(new Vector2(1150, 150));
		Host.Wait(0.1f);
		Assert.InRange(steerworking.wheelAngle, 40, 45);
		Host.Draw();
		// The texture line prints GUI.matrix.angle, so the wheel is drawn turned by the negated
		// wheelAngle.
		Assert.Contains("texture wheel (x:984.6, y:553.8, width:256.0, height:160.0) rotated -" + steerworking.wheelAngle, Play.Printed());
		Host.Release();
		Host.Wait(0.1f);
		Assert.InRange(steerworking.wheelAngle, 15, 40);
		Host.Wait(0.2f);
		Assert.Equal(0, steerworking.wheelAngle);
	}

	[Fact]
	public void WheelIsHeldWithin80DegreesAndIgnoresTouchesOffIt()
	{
		Play.Start("level2");
		Host.Touch(new Vector2(1000, 86));
		Host.Wait(0.1f);
		Host.Touch(new Vector2(1112, 300));
		Host.Wait(0.1f);
		Assert.Equal(-80, steerworking.wheelAngle);
		Host.Release();
		Host.Wait(1);
		Host.Touch(new Vector2(100, 100));
		Host.Wait(0.1f);
		Host.Touch(new Vector2(400, 300));
		Host.Wait(0.1f);
		Assert.Equal(0, steerworking.wheelAngle);
	}

	[Fact]
	public void LandingPathStartsAfterTenSecondsTakesEachHeadingAndLandsOnW4()
	{
		Play.Start("Landing");
		Transform plane = Play.Object("Plane").transform;
		Vector3 start = plane.position;
		Host.Wait(9.9f);
		// Vector3.Equals uses the tolerance of its == operator, so tiny float drift still counts
		// as not having moved.
		Assert.Equal(start, plane.position);
		Assert.False(waypoints.cam8);
		Host.Wait(2);
		Assert.True(waypoints.cam8);
		// Quaternion overrides no Equals, so this comparison checks its four floats exactly.
		Assert.Equal(Play.Object("w2").transform.rotation, plane.rotation);
		Assert.False(waypoints.islanded);
		Host.Wait(9);
		Assert.Equal(Play.At("w4"), plane.position);
		Assert.True(waypoints.islanded);
		Assert.Contains("speed decrease", Play.Printed());
	}
}
