/*
 * Sector 2 trigger: sets the matching car's sector2 flag on Finishline's Laps, using the same tag
 * mapping as the sector 1 trigger.
 */
using UnityEngine;

public class Sector2 : MonoBehaviour {

	Laps Laps;

	public GameObject Finishline;


	
	// Use this for initialization
	void Start () {

		Laps = gameObject.GetComponent<Laps> ();
	
	}
	
	/// <summary>
	/// Unlike the sector 1 trigger, it leaves each finishline flag untouched; tags other than the
	/// six listed are ignored.
	/// </summary>
	void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "car1") {
			Finishline.gameObject.GetComponent<Laps>().car1sector2 = true;
		}

		if (other.gameObject.tag == "car2") {
			Finishline.gameObject.GetComponent<Laps>().car2sector2 = true;
		}

		if (other.gameObject.tag == "car3") {
			Finishline.gameObject.GetComponent<Laps>().car3sector2 = true;
		}

		if (other.gameObject.tag == "car4") {
			Finishline.gameObject.GetComponent<Laps>().car4sector2 = true;
		}


		if (other.gameObject.tag == "player1") {
			Finishline.gameObject.GetComponent<Laps>().car5sector2 = true;
		}

		if (other.gameObject.tag == "player2") {
			Finishline.gameObject.GetComponent<Laps>().car6sector2 = true;
		}

	
	}
}
