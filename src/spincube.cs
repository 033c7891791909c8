using UnityEngine;

public class spincube : MonoBehaviour {

	public float turnSpeed = -100;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Scaled by frame time so the spin is degrees per second; the negative default turns the
		// other way.
		transform.Rotate(Vector3.up, turnSpeed * Time.deltaTime);
		
	}
}
