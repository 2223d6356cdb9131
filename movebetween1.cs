/*
 * Carries this object along an inspector-set waypoint list in Update once
 * AeroplaneUserControl.startGameNow is true. The target index advances whenever the object is
 * within waypointRadius. At the end of the list it wraps to the first waypoint if loop is set;
 * otherwise the component stops. Speed starts at 50, then Changespeed replaces it each second with
 * a random value in minspeed..maxspeed.
 */
using UnityEngine;
using System.Collections;
public class movebetween1 : MonoBehaviour
{
    public Transform[] waypoints;
    public float waypointRadius = 1;
    public bool loop;
    private Vector3 currentHeading;
    private Vector3 targetHeading;
    private int targetwaypoint;
    private Transform _transform;
    float speed = 5;
    GameObject opp1, opp2, opp3, opp4;
    public float minspeed, maxspeed;
    int count;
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
        StartCoroutine(waitforawhile());
    }
    /// <summary>
    /// The 7 s wait plus the 1 s first-invoke delay keeps speed at 50 until about 8 s after Start.
    /// </summary>
    IEnumerator waitforawhile()
    {
        speed = 50;
        yield return new WaitForSeconds(7);
        InvokeRepeating("Changespeed", 1, 1);
    }
    void Changespeed()
    {
        // Random.Range over floats can return either end, so equal minspeed and maxspeed give a
        // fixed speed.
        speed = Random.Range(minspeed, maxspeed);
    }
    // Update is called once per frame
    void Update()
    {
        // Update runs once per rendered frame. Scaling the step by Time.deltaTime keeps the
        // distance per second equal to speed at any frame rate.
        if (AeroplaneUserControl.startGameNow)
        {
            // At most one waypoint is passed per frame, even when several lie inside the radius.
            if (Vector3.Distance(_transform.position, this.waypoints[targetwaypoint].position) <= this.waypointRadius)
            {
                targetwaypoint++;
                if (targetwaypoint >= this.waypoints.Length)
                {
                    targetwaypoint = 0;
                    if (!loop)
                    {
                        this.enabled = false;
                        // The object stays wherever it entered the last waypoint's radius, not
                        // necessarily on the point itself.
                        return;
                    }
                }
            }

            // MoveTowards never overshoots. With speed 50 and a 0.02 s frame, the step is 1 unit;
            // a target 0.4 away is landed on exactly.
            _transform.position = Vector3.MoveTowards(_transform.position, this.waypoints[targetwaypoint].position, Time.deltaTime * speed);
        }
    }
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
                // Lines join each waypoint to the previous one; no line closes the loop back to
                // the first.
                Gizmos.DrawLine(b, a);
            }
        }
    }
}
