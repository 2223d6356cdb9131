/*
 * Flies the transform forward each physics step at currentSpeed, pitching and turning from the
 * Vertical and Horizontal axes. Update sets that speed: while Jump is held it is the Jump axis
 * times force, and above altitude 190 it is maxSpeed and isTakenOff latches true. Jump is checked
 * second, so it overrides maxSpeed in the same frame. OnGUI shows the current takeoff value.
 */
using UnityEngine;

public class FlightMove : MonoBehaviour {
    public float force = 10f;
    private float currentAlitude;
    private float maxSpeed = 100f;
    private float maxAngleIncline = 50f;
    private float currentSpeed;
    private bool isTakenOff;
    private Vector3 changeDirection;
    private float angleIncline;
    // Use this for initialization
    void Start()
    {
        currentAlitude = transform.position.y; //take initial alitude
    }
    public virtual float horizontal
    {
        get { return Input.GetAxis("Horizontal") * this.force; }
    }
    public virtual float vertical
    {
        get { return Input.GetAxis("Vertical") * this.force; }
    }
    public virtual float takeoff
    {
        get { return Input.GetAxis("Jump") * this.force; }
    }
    void FixedUpdate()
    {
        print("Y rot" + transform.rotation.y);
        if (vertical > 0.0f)
        {
            // rotation.x is a quaternion component, not degrees; for a pure pitch, 0.5 corresponds
            // to 60 degrees.
            if(transform.rotation.x > -0.5)
            {
                transform.Rotate(-0.2f, 0, 0);
            }

        }
        else if (vertical < 0.0f)
        {
            if(transform.rotation.x < 0.5)
            {
                transform.Rotate(0.2f, 0, 0);
            }
        }
        else
        {
            // With no vertical input after takeoff, a raised nose levels back 0.2 degrees per step
            // until x reaches zero.
            if (isTakenOff)
            {
                if (transform.rotation.x < 0)
                {
                    transform.Rotate(0.2f, 0, 0);
                }
            }
        }
        // Inside FixedUpdate, Time.deltaTime returns the fixed step length.
        transform.position += transform.TransformDirection(Vector3.forward) * currentSpeed * Time.deltaTime;
        if (horizontal > 0.0f)
        {
            // Past a quaternion yaw component of 0.5, a turn tilts the nose by 0.7 instead of
            // banking; otherwise it turns 1.5 degrees and banks 0.7 per step.
            if(transform.rotation.y < -0.5f)
            {
                transform.Rotate(-0.7f, 1.5f, 0.0f);
            }
            else
            {
                transform.Rotate(0.0f, 1.5f, 0.7f);
            }
        }
        else if (horizontal < 0.0f)
        {
            if(transform.rotation.y > 0.5)
            {
                transform.Rotate(-0.7f, -1.5f, 0);
            }else
            {
                transform.Rotate(0, -1.5f, -0.7f);
            }
        }

    }
    void Update()
    {
        currentAlitude = transform.position.y;
        if(currentAlitude > 190)
        {
            isTakenOff = true;
            currentSpeed = maxSpeed;
        }
        if (takeoff > 0)
        {
            // Releasing Jump leaves the last speed in place, so the plane keeps moving below
            // altitude 190.
            currentSpeed = takeoff;
        }
    }
    public void OnGUI()
    {
        GUIStyle gs = new GUIStyle();
        gs.fontSize = 20;
        GUI.Label(new Rect(40, 40, 100, 100), "takeoff" + takeoff.ToString(), gs);
    }
}
