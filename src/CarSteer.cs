/*
 * Every physics step sets the steer angle of both front wheel colliders to steerinput times
 * turnRadius, so an input of 0.5 gives 3 degrees.
 */
using UnityEngine;

public class CarSteer : MonoBehaviour
{
    public WheelCollider wheelFR;
    public WheelCollider wheelFL;

    public float turnRadius = 6f;
    public float steerinput;

    void Start()
    {

    }

    void FixedUpdate()
    {
        wheelFR.steerAngle = steerinput * turnRadius;
        wheelFL.steerAngle = steerinput * turnRadius;
    }
}
