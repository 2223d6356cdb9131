using UnityEngine;

[RequireComponent(typeof(PlatformerCharacter2D))]
public class Platformer2DUserControl : MonoBehaviour
{
	private PlatformerCharacter2D character;
	private bool jump;


	private void Awake()
	{
        character = GetComponent<PlatformerCharacter2D>();
	}


	private void Update()
	{
		// GetButtonDown is true for one frame only and FixedUpdate can skip frames, so the press
		// is latched here.
		if (CrossPlatformInput.GetButtonDown("Jump")) {
			jump = true;
		}
	}

	
	private void FixedUpdate()
	{
        // taking input from left control for running
        bool sprint = Input.GetKey(KeyCode.LeftControl);

		// Read the inputs.
		 float h = CrossPlatformInput.GetAxis ("Horizontal");

        // Pass all parameters to the character control script.
        character.Move(h, sprint, jump);
        // Cleared after use so one press gives exactly one jump.
        jump = false;
	}
}
