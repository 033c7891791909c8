using UnityEngine;

/// <summary>
/// Counts the laps of the player's car: one more each time it enters the finish line's trigger,
/// the object that holds positions1, which reads lap on the same crossing.
/// </summary>
public class LapCounter : MonoBehaviour {

	public float lap;

	void OnTriggerEnter(Collider other){
		if (other.GetComponent<positions1> () != null) {
			lap = lap + 1;
		}
	}
}
