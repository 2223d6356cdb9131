/*
 * Steps this object toward the current waypoint in FixedUpdate at a constant speed, starting once
 * AeroplaneUserControl.startGameNow is true. When the object is within waypointRadius, the index
 * moves on. After the last waypoint it returns to the first, or the component disables itself when
 * loop is off. Gizmos draw the route in the editor.
 */
using UnityEngine;
public class movebetween2 : MonoBehaviour
{
    public Transform[] waypoints;
    public float waypointRadius = 1;
    public bool loop;
    private Vector3 currentHeading;
    private Vector3 targetHeading;
    private int targetwaypoint;
    private Transform _transform;
    GameObject opp1, opp2, opp3, opp4;
    int count;
    /// <summary>
    /// Public, so an inspector value replaces the default of 2. It is units per second, because
    /// each step is multiplied by the timestep.
    /// </summary>
    public float speed = 2;
    // Use this for initialization
    void Start()
    {
        if (opp1 != null || opp2 != null || opp3 != null || opp4 != null)
        {
            opp1 = GameObject.Find("Opponents1");
            opp2 = GameObject.Find("Opponents2");
            opp3 = GameObject.Find("Opponents3");
            opp4 = GameObject.Find("Opponents4");
        }
        _transform = transform;
        targetwaypoint = 0;
        count = 0;
    }
    // Update is called once per frame
    void FixedUpdate()
    {
        if (AeroplaneUserControl.startGameNow)
        {
            // The index advances at most once per fixed step, so closely spaced waypoints are
            // passed one step at a time.
            if (Vector3.Distance(_transform.position, this.waypoints[targetwaypoint].position) <= this.waypointRadius)
            {

                targetwaypoint++;
                if (targetwaypoint >= this.waypoints.Length)
                {
                    targetwaypoint = 0;
                    if (!loop)
                    {
                        // With FixedUpdate stopped, the object rests inside the final waypoint's
                        // radius.
                        this.enabled = false;
                        return;
                    }
                }
            }

            // Time.deltaTime read in FixedUpdate is the fixed timestep. At the default speed of 2
            // and a 0.02 s step, the object moves 0.04 units.
            _transform.position = Vector3.MoveTowards(_transform.position, this.waypoints[targetwaypoint].position, Time.deltaTime * speed);
        }
    }
    /// <summary>
    /// Spheres show each waypoint's arrival radius; red lines join consecutive waypoints in array
    /// order.
    /// </summary>
    public void OnDrawGizmos()
    {
        if (this.waypoints == null)
        {
            return;
        }
        for (int i = 0; i < this.waypoints.Length; i++)
        {
            Gizmos.color = new Color(0.9F, 0F, 0F, 0.3F);
            Gizmos.DrawSphere(this.waypoints[i].position, this.waypointRadius);
            Gizmos.color = Color.red;
            Vector3 a = this.waypoints[i].position;
            if (i > 0)
            {
                Vector3 b = this.waypoints[i - 1].position;
                Gizmos.DrawLine(b, a);
            }
        }
    }
}
