using UnityEngine;

public class Scoreboard : MonoBehaviour {

	public UnityEngine.UI.Text[] Names;
	public UnityEngine.UI.Text[] Score;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



	// Slots are numbered from 0, so the first label reads "Driver 0". The Score texts are never
	// written here.
	for (var i = 0; i < Names.Length; i++) 
		{

			Names [i].text = "Driver " + i;

		}
	}
}
