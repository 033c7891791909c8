/*
 * Holds public wrecked and finished flags and no behaviour of its own.
 */
using UnityEngine;

public class CarControllerFoneshale : MonoBehaviour {

	public bool wrecked;
	public bool finished;
}
