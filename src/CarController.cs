/*
 * Holds a single public finished flag and no behaviour of its own.
 */
using UnityEngine;

public class CarController : MonoBehaviour {

	public bool finished;
}
