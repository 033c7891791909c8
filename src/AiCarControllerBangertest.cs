using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class AiCarControllerBangertest : MonoBehaviour {

	public float carhealth;
	public float speed;
	public bool finished;

	void Update () {
		// Miles per hour, as AiCarControllerFone2shale reports it.
		speed = GetComponent<Rigidbody> ().velocity.magnitude * 2.237f;
	}
}
