using UnityEngine;

public class TeamStrategy : MonoBehaviour {


	public Transform carstargetposition;
	public Transform carsattackposition;

	public bool attack;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// While attacking, the waypoint tracker is off and the target snaps to the attack point
		// every frame. Needs a WaypointProgressTrackerBanger on this object.
		if(attack)
		{


			GetComponent<WaypointProgressTrackerBanger>().enabled = false;
			carstargetposition.transform.position = carsattackposition.transform.position;
	}

		else 
			{

			GetComponent<WaypointProgressTrackerBanger>().enabled = true;
		}
	}
}
