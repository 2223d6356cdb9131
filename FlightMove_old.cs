using UnityEngine;

/// <summary>
/// Rigidbody version: the plane taxis on wheel torque until a runway timer runs out, then steers
/// and climbs with forces.
/// </summary>
public class FlightMove_old : MonoBehaviour {
	public WheelCollider wheelFL,wheelRL,wheelRR;
	public Vector3 initialVelo = new Vector3(0,0,0);
	
	public bool isFlightTakeOff;
	/// <summary>
	/// runWayTimer falls by 0.1 on each frame that Vertical is held, so take-off needs just over
	/// 300 such frames.
	/// </summary>
	float maxTorque = 1500f, runWayTimer = 30;
	Vector3 currentPos,currentEulerAngles;
	bool enableLerp,onceResetVel,reachedNormal; //boolean flags
	float currentAltitude,prevAlti,currentSpeed;
	bool enableOnce; //enable lerp once on startup
	// Use this for initialization
	
	void Start () {
		currentEulerAngles = rigidbody.transform.localEulerAngles;
		reachedNormal = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(runWayTimer < 0)
			isFlightTakeOff = true;
		else
			isFlightTakeOff = false;
		
		currentAltitude = transform.position.y; //convenient variable for altitude getter
		currentSpeed = rigidbody.velocity.magnitude;
		wheelFL.motorTorque = wheelRR.motorTorque = wheelRL.motorTorque = 0; //the wheels drive only while taxiing below
		if(isFlightTakeOff){ //if take off true
			//Take off true and button Horizontal pressed (taxi the plane on the rail)
			if(Input.GetButton("Horizontal")){  //check taxi button presss		
				float horizontalChange = Input.GetAxis("Horizontal");  //get axis from input (which side is pressed) 
				currentEulerAngles = rigidbody.transform.localEulerAngles; //get euler angles for plane before rotation
				if (horizontalChange > 0)
				{
					transform.Rotate(0,0.9f,0); //rotate plane on left
				}
				else
				{
					transform.Rotate(0,-0.9f,0);    //rotate plane on right
				}
				
				//use 180f degree to check left or right intrinsic directions from z axis
				if(currentEulerAngles.y > 180) //if plane facing -x axis (opp to local intrinsic z axis), move plane in -z
					rigidbody.AddRelativeForce(-Vector3.forward*currentSpeed/10);
				else
					rigidbody.AddRelativeForce(Vector3.forward*currentSpeed/10); //if plane facing local intrinsic z axis, move it in +z
					
				}
			if(Input.GetButton("Vertical")){ //button for going up (W)
				// Gravity stays off after the first climb input, because nothing turns it back on.
				rigidbody.useGravity = false; //disable gravity
				onceResetVel = true;
				currentPos = transform.position;//take position of plane before it moves
				float transitionTime = 0.2f; //default transition time if plane is below 220 (reaches a level, just keeps going)
				//when plane goes up above 220 increase transition from current position to next position
				if(currentAltitude > 220) //increase transition time to reach 90 degree to plane
					transitionTime = 20f;
				currentEulerAngles = rigidbody.transform.localEulerAngles; //get euler angle of plane
				 
				// Euler angles wrap from 0 to 360, so this range covers pitches within 50 degrees
				// up and 60 degrees down of level. Outside it the pitch is held where it is.
				if(transform.localEulerAngles.x > 310 || transform.localEulerAngles.x <60) //check if euler angle if local intrinsic angle not checked --> flip loop
				{
					currentEulerAngles.x = rigidbody.transform.localEulerAngles.x - 0.2f; //euler angle - default transition time to get rotation to positive x(plane file)
					rigidbody.transform.localEulerAngles = currentEulerAngles; //rotate plane forward
				}
				else //check if plane euler angle reaches 90
				{
					rigidbody.transform.localEulerAngles = new Vector3(currentEulerAngles.x,currentEulerAngles.y,currentEulerAngles.z);
					currentEulerAngles = rigidbody.transform.localEulerAngles; //get new euler angle for checking altitude
				}
				enableLerp = true; //lerp flag
				rigidbody.AddRelativeForce(Vector3.forward*10); //add rel force to plane for increasing velocity and making it fly
				currentPos = transform.position; //update vec pos to current pos
				prevAlti = currentAltitude; //update prev alti to current alti
				enableOnce = true; //enable lerp once 
			}
		
				
			
			else
			{
				print(enableLerp); 
			}
		}
		else if(Input.GetButton("Vertical")){
			// Taxiing both counts down to take-off and drives all three wheels in proportion to
			// the Vertical axis.
			runWayTimer -= 0.1f;
			wheelFL.motorTorque = maxTorque * Input.GetAxis("Vertical");
			wheelRR.motorTorque = maxTorque * Input.GetAxis("Vertical");
			wheelRL.motorTorque = maxTorque * Input.GetAxis("Vertical");
		}
	}
	public void OnGUI()
	{
		GUIStyle gs = new GUIStyle();
		gs.fontSize = 20;
		GUI.Label(new Rect(10, 10, 100, 100), currentAltitude.ToString(), gs);
		GUI.Label(new Rect(40, 40, 100, 100), "CurrentSpeed"+currentSpeed.ToString(), gs);
	}
}
