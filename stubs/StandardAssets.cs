// Stand-in for the Unity sample assets that the scripts use: cross-platform input, the 2D
// platformer character, the car's brake input and the aeroplane control's start flag.
using System;
using UnityEngine;

public static class CrossPlatformInput
{
	public static float GetAxis(string name) { return Input.GetAxis(name); }
	public static bool GetButtonDown(string name) { return Input.GetButtonDown(name); }
}

/// <summary>Runs sideways at move times its speed, twice as fast while sprinting, and jumps from the
/// ground, falling back to it under a simple gravity.</summary>
public class PlatformerCharacter2D : MonoBehaviour
{
	public float maxSpeed = 10, jumpSpeed = 10, gravity = 30;
	float ground, rise;

	void Start() { ground = transform.position.y; }

	public void Move(float move, bool sprint, bool jump)
	{
		Vector3 p = transform.position;
		if (jump && p.y <= ground) rise = jumpSpeed;
		rise -= gravity * Time.deltaTime;
		p.x += move * maxSpeed * (sprint ? 2 : 1) * Time.deltaTime;
		p.y = Math.Max(ground, p.y + rise * Time.deltaTime);
		if (p.y <= ground) rise = 0;
		transform.position = p;
	}
}

public class CarController : MonoBehaviour
{
	/// <summary>The negative part of the Vertical axis, read when asked.</summary>
	public float BrakeInput { get { return Math.Max(0, -Input.GetAxis("Vertical")); } }
}

public class AeroplaneUserControl : MonoBehaviour
{
	public static bool startGameNow;
}
