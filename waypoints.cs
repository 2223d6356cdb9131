/*
 * Flies this object along scene objects found by name "w1" to "w4", starting ten seconds after
 * Start. The coroutine moves the object every frame. Update picks the target, copies the target's
 * rotation and sets static flags: cam8 once the second waypoint is targeted, and islanded while
 * the object sits on w4.
 */
using UnityEngine;
using System.Collections;

public class waypoints : MonoBehaviour {


    public Transform[] waypoints1;
    public float waypointRadius = 1;
    bool loop;
    public static bool islanded,camerachange,cam8;
    public static bool tyrestraight;
    float speed;
    private Vector3 currentHeading;
    private Vector3 targetHeading;
    private int targetwaypoint;
    private Transform _transform;


	// Use this for initialization
	void Start ()
    {
        // The inspector array must already have at least four slots for these assignments.
        waypoints1[0] = GameObject.Find("w1").transform;
        waypoints1[1] = GameObject.Find("w2").transform;
        waypoints1[2] = GameObject.Find("w3").transform;
        waypoints1[3] = GameObject.Find("w4").transform;
		_transform = transform;		
        targetwaypoint = 0;
        islanded = false;
        camerachange = false;
        cam8 = false;
        tyrestraight = false;
        StartCoroutine(wait());
    }

    // Update is called once per frame
    void Update()
    {
        // Speed is set on every frame. The coroutine's ten-second wait ends well after the first
        // Update, so movement always uses 40.
        speed = 40;
        // The rotation snaps to the target's rotation instead of turning toward it.
        _transform.rotation = waypoints1[targetwaypoint].rotation;
        if (Vector3.Distance(_transform.position, this.waypoints1[targetwaypoint].position) <= this.waypointRadius)
        {
            targetwaypoint++;
            if (targetwaypoint >= this.waypoints1.Length)
            {
                // Past the end the index stays at 3, so with four slots the object ends held on w4
                // instead of looping.
                targetwaypoint = 3;
            }
        }
        if(targetwaypoint==1)
        {
            cam8 = true;
        }
        if(targetwaypoint==2)
        {
        }
        if (targetwaypoint== 3)
        {
        }

        // Unity's Vector3 equality allows a tiny tolerance. MoveTowards lands exactly on w4, so
        // islanded becomes true once the object arrives there.
        if (_transform.position == waypoints1[3].position)
        {
            camerachange = false;
            islanded = true;
            print("speed decrease");
        }
        else
        {
            islanded = false;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(10.0f);
        while (true)
        {
            _transform.position = Vector3.MoveTowards(_transform.position, waypoints1[targetwaypoint].position, Time.deltaTime * speed);
            yield return null;
        }
    }
}
