/*
 * Holds a single public finished flag and no behaviour of its own.
 */
using UnityEngine;

public class AiCarControllerRebeltarmac : MonoBehaviour {

	public bool finished;
}
