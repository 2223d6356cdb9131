/*
 * Moves this object along a waypoint route at a fixed inspector speed, only while
 * AeroplaneUserControl.startGameNow is set. Reaching a waypoint's radius selects the next one.
 * Past the end the route restarts at the first waypoint when loop is set; otherwise this component
 * turns itself off. OnDrawGizmos draws the route.
 */
using UnityEngine;
public class movebetween3 : MonoBehaviour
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
    /// The speed never changes at runtime here; only the inspector value or the default of 2
    /// applies.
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
            // An empty or unset waypoints array makes this indexing throw, so the route needs at
            // least one entry.
            if (Vector3.Distance(_transform.position, this.waypoints[targetwaypoint].position) <= this.waypointRadius)
            {

                targetwaypoint++;
                if (targetwaypoint >= this.waypoints.Length)
                {
                    // The index is reset before the loop check, so re-enabling the component later
                    // starts again from the first waypoint.
                    targetwaypoint = 0;
                    if (!loop)
                    {
                        this.enabled = false;
                        return;
                    }
                }
            }

            // MoveTowards lands exactly on the target when the remaining distance is shorter than
            // the step.
            _transform.position = Vector3.MoveTowards(_transform.position, this.waypoints[targetwaypoint].position, Time.deltaTime * speed);
        }
    }
    /// <summary>
    /// Returns early when no array is assigned.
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
