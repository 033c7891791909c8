/*
 * Shifts this object left along x at start by a whole-number offset saved in PlayerPrefs, with the
 * drivers, points and position flags choosing which saved key to read.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveUIbutton : MonoBehaviour {
public int move;
	public bool drivers;
	public bool points;
	public bool position;

	void Start () {
	
		if (drivers)
		{

			move = PlayerPrefs.GetInt("movename", 0);
			
			Vector3 temp = gameObject.transform.position;
			

			// Subtracting moves the object left, and a missing key reads as 0 and leaves it in
			// place. If several flags are set, their offsets add up and move keeps the last one
			// read.
			temp.x -= move;

			gameObject.transform.position = temp;
		}
		
		if (points)
		{
	    
			move = PlayerPrefs.GetInt("movepoints", 0);
			
			Vector3 temp = gameObject.transform.position;
			

			temp.x -= move;
			
			gameObject.transform.position = temp;
	}
		if (position)
		{
	    
			move = PlayerPrefs.GetInt("moveposition", 0);
			
			Vector3 temp = gameObject.transform.position;
			

			temp.x -= move;
			
			gameObject.transform.position = temp;
		}
	}
	

	
	
}
