/*
 * Placeholder component whose Start and Update both do nothing.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {

	}
}
