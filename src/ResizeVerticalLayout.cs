using UnityEngine;

/// <summary>
/// Empty component: both methods have no body.
/// </summary>
public class ResizeVerticalLayout : MonoBehaviour
{
	
	// Use this for initialization
	void Start()
	{
	}
	
	void Update()
	{
	}
}
