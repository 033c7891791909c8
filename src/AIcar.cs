/*
 * Reports the Rigidbody's speed in mph each frame: metres per second times 2.237.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class AIcar : MonoBehaviour {

	public float mySpeed;

	void Update () {
		mySpeed = GetComponent<Rigidbody> ().velocity.magnitude * 2.237f;
	}
}
