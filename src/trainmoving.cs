/*
 * Moves this object toward waypoints at a fixed speed and shows one random model from Trains. On
 * coming within waypointRadius of its target it advances the index; arriving at any waypoint but
 * the last snaps it back to its start and rerolls the model, while the last wraps the index to 0.
 */
using UnityEngine;
using System.Collections;
public class trainmoving : MonoBehaviour 
{
	public float waypointRadius = 1;
	public Transform[] waypoints;
	public float speed = 2;
    public bool loop;
	private Vector3 startPosition;
	private Vector3 currentHeading; 
	private Vector3 targetHeading;
	
	private int targetwaypoint;
	private Transform _transform;
    public GameObject[] Trains;
	private bool isstart;
	public static bool tyrestop;
	
	void Start () 
	{
		StartCoroutine(wait());
		startPosition = transform.position;
		_transform = transform;
		targetwaypoint = 0;
		tyrestop = false;
		isstart = false;

        for (int i = 0; i < Trains.Length; i++)
        {
            Trains[i].SetActive(false);
        }
        // Random.Range with ints excludes the upper bound, so any index from 0 to Length-1 can be
        // picked; Trains must not be empty.
        Trains[Random.Range(0, Trains.Length)].SetActive(true);
	}
	
	void Update () 
	{
		if (Vector3.Distance(_transform.position, waypoints[targetwaypoint].position) <= waypointRadius)
		{
			targetwaypoint++;
			if (targetwaypoint >= waypoints.Length)
			{
				targetwaypoint = 0;

			}
			else
			{
				transform.position = startPosition;
                for (int i = 0; i < Trains.Length; i++)
                {
                    Trains[i].SetActive(false);
                }
                Trains[Random.Range(0, Trains.Length)].SetActive(true);
			}
		}
        // Movement happens only when loop is false; with loop set, the object stays where it is.
        if (!loop)
        {
            _transform.position = Vector3.MoveTowards(_transform.position, waypoints[targetwaypoint].position, Time.deltaTime * speed);
        }
	}
	void OnDrawGizmos()
	{
		if (waypoints == null)
			return;
		for (int i = 0; i < waypoints.Length; i++)
		{
			Gizmos.color = new Color(0.9f, 0, 0, .3f);
			Gizmos.DrawSphere(waypoints[i].position, waypointRadius);
			
			Gizmos.color = Color.red;
			
			Vector3 pos = waypoints[i].position;
			if (i > 0)
			{
				Vector3 prev = waypoints[i - 1].position;
				Gizmos.DrawLine(prev, pos);
			}
		}
	}
	
	IEnumerator wait()
	{
		yield return new WaitForSeconds(0f);
		isstart = true;
	}
}
