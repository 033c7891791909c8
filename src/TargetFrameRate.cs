/*
 * Requests 50 frames per second from Unity when this object wakes.
 */
using UnityEngine;

public class TargetFrameRate : MonoBehaviour {

	void Awake () 
	{
	  Application.targetFrameRate=50;
	} 
}
