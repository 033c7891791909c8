/*
 * Switches objectToDeActivate off secs seconds after a coroutine starts, and Update starts a fresh
 * such coroutine every frame.
 */
using UnityEngine;
using System.Collections;

public class Deactivate : MonoBehaviour
{
    public GameObject objectToDeActivate;
    public float secs = 3;

    void Update () 
    {
        StartCoroutine (deactivate1());
    }

    IEnumerator deactivate1() 
    {
        yield return new WaitForSeconds (secs);
	    objectToDeActivate.SetActive (false);
	}
}
