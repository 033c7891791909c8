/*
 * At start, for saved car type 1, snaps the wheel transform onto the moveto transform's position;
 * any other type leaves it where it is.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveFrontWheels : MonoBehaviour {

	public Transform wheel;
	public Transform moveto;

	public int cartype;
	void Start () {

		
		
		cartype = PlayerPrefs.GetInt("cartype", 0);

		if (cartype == 1){

			wheel.transform.position = moveto.transform.position;
		}
			
			

	  
	}
	

	
	
}
