/*
 * Holds a single public paused flag and no behaviour of its own.
 */
using UnityEngine;

public class VehicleCameraFollow : MonoBehaviour {

	public bool paused;
}
