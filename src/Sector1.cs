/*
 * Trigger volume that marks a car as having passed sector 1 by setting flags on the Laps component
 * of Finishline.
 */
using UnityEngine;

public class Sector1 : MonoBehaviour {

	Laps Laps;

	public GameObject Finishline;

	
	// Use this for initialization
	void Start () {

		// This cached Laps comes from the sector's own object, whereas the trigger handler looks
		// up Finishline's Laps on every hit.
		Laps = gameObject.GetComponent<Laps> ();
	
	}
	
	/// <summary>
	/// Tags car1 to car4 map to the car1 to car4 flags, player1 to car5 and player2 to car6. Each
	/// hit sets that car's sector1 flag and clears its finishline flag.
	/// </summary>
	void OnTriggerEnter(Collider other){
		
		if (other.gameObject.tag == "car1") {
			Finishline.gameObject.GetComponent<Laps>().car1sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car1finishline = false;
		}

		if (other.gameObject.tag == "car2") {
			Finishline.gameObject.GetComponent<Laps>().car2sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car2finishline = false;
		}

		if (other.gameObject.tag == "car3") {
			Finishline.gameObject.GetComponent<Laps>().car3sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car3finishline = false;
		}

		if (other.gameObject.tag == "car4") {
			Finishline.gameObject.GetComponent<Laps>().car4sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car4finishline = false;
		}


		if (other.gameObject.tag == "player1") {
			Finishline.gameObject.GetComponent<Laps>().car5sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car5finishline = false;
		}

		if (other.gameObject.tag == "player2") {
			Finishline.gameObject.GetComponent<Laps>().car6sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car6finishline = false;
		}
	}
}
