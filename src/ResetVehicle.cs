using UnityEngine;
using System.Collections;

public class ResetVehicle : MonoBehaviour
{
    public Transform[] safePoints;   //these points will be have to be places along a track with nothing in the way, like a wall for instance. Be careful. 

    private AIcar AIcar;

    public float speed;

    public float sec;

    /// <summary>
    /// Resets the car only if it is still at or below speed 1 after 3 seconds.
    /// </summary>
    IEnumerator resetcar()
    {
        yield return new WaitForSeconds(3);
        if (speed <= 1)
            ResetCar();

        else
            StopCoroutine(resetcar());
    }

    void Update()
    {
        sec = sec + Time.deltaTime;
        speed = gameObject.GetComponent<AIcar>().mySpeed;

        // sec restarts with each check, so a slow car is checked at most once every 5 seconds and
        // only one reset is pending at a time.
        if (speed <= 1 & sec > 5 )
        {
            sec = 0;
            StartCoroutine(resetcar());
        }
    }

    void ResetCar()
    {
        Transform ClosestPoint = null;                                     // we create a temporary transform to store which point is the closest
        // If safePoints is empty, ClosestPoint stays null and the reset throws a
        // NullReferenceException.
        float distance = 10000000000f;                                     // this is the least distance, which is is set very high so that all safe points can be checked
        Vector3 carPosition = transform.position;                          // this is the position of the car which needs to be reset

        foreach (Transform safe in safePoints)                              // we will run a foreach loop to check each safe point and retrieve the
        {                                                                  // closest one
            float distancebetween = Vector3.Distance(carPosition, safe.position); // we now calculate the distance from the car to the point we are checking

            if (distancebetween < distance)                    // if the distance to the point we are checking is less than the distance stored, we will 
            {                                                  // reassign the store value to be the distance to this particular point and the closest
                distance = distancebetween;                    // point to be this point
                ClosestPoint = safe;

            }
        }

        transform.position = ClosestPoint.position;      // we now position and rotate the AI to be at the same position and rotation as the closest point
        transform.rotation = ClosestPoint.rotation;


    }


}
