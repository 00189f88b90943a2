/*
 * Walks this object along its waypoints at speed, pausing while AddForce.Traincrash is true, and
 * publishes through the static tyrestop whether it is currently heading to waypoint 1. Passing the
 * last waypoint wraps back to the first and, unless loop is set, disables the component.
 */
using UnityEngine;
using System.Collections;
public class wpobstacle : MonoBehaviour 
{
	public float waypointRadius = 1;
	public Transform[] waypoints;
	public float speed = 2;
    public bool loop;
	private Vector3 currentHeading; 
	private Vector3 targetHeading;
	
	private int targetwaypoint;
	private Transform _transform;
	private bool isstart;
	public static bool tyrestop;
	
	void Start () 
	{	
		StartCoroutine(wait());
		_transform = transform;
		targetwaypoint = 0;
		tyrestop = false;
		isstart = false;
		
	}
	
	void Update () 
	{
		if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
		{
			targetwaypoint++;
			if (targetwaypoint >= waypoints.Length)
			{
				targetwaypoint = 0;
                transform.rotation = new Quaternion(0, -180, 0,0);
                if (!loop)
                {
                    enabled = false;
                }
			}
            else
            {
                transform.rotation = new Quaternion(0, 0, 0, 1);
            }
		}
		// The position is frozen but waypoint checks still run while Traincrash is set.
		if(!AddForce.Traincrash)
        {
            _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
        }
		// tyrestop is static, so every wpobstacle writes the same flag each frame and the last one
		// updated wins.
		if (targetwaypoint == 1)
		{
			tyrestop = true;
		}
		else
		{
			tyrestop = false;
		}
	}
	void OnDrawGizmos()
	{
		if (waypoints == null)
			return;
		for (int i = 0; i < waypoints.Length; i++)
		{
			
			Vector3 pos = waypoints[i].position;
			if (i > 0)
			{
				Vector3 prev = waypoints[i - 1].position;
				
			}
		}
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0f);
		isstart = true;
	}
}
