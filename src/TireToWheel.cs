/*
 * Each physics step, keeps a visible tire on its WheelCollider by matching suspension height and
 * steering. It emits skid particles while the wheel slips past its friction extremum.
 */
using UnityEngine;
public class TireToWheel : MonoBehaviour 
{
    public WheelCollider wheelCollider;
    void Start() 
    {
        wheelCollider.GetComponent<ParticleSystem>().emissionRate = 100;
    }

    void FixedUpdate() 
    {
        UpdateWheelHeight(transform, wheelCollider);
    }

    void UpdateWheelHeight(Transform wheelTransform, WheelCollider collider) 
    {
        Vector3 position = wheelTransform.localPosition;
        WheelHit hit = new WheelHit();
        if (collider.GetGroundHit(out hit)) 
        {
            // Contact height in the collider's local space plus the radius gives the wheel centre:
            // a hit at y -0.4 with radius 0.35 puts the tire at -0.05.
            float wheelHeight = collider.transform.InverseTransformPoint(hit.point).y;
            position.y = wheelHeight + collider.radius;
            if (Mathf.Abs(hit.forwardSlip) >= wheelCollider.forwardFriction.extremumSlip || Mathf.Abs(hit.sidewaysSlip) >= wheelCollider.sidewaysFriction.extremumSlip) 
            {
                wheelCollider.GetComponent<ParticleSystem>().enableEmission = true;
            }
            else
            {
                wheelCollider.GetComponent<ParticleSystem>().enableEmission = false;
            }
        }
        else 
        {
            // While airborne, the local position moves 5% per step toward (0, -suspensionDistance,
            // 0), so x and z also ease toward 0.
            position = Vector3.Lerp(position, -Vector3.up * collider.suspensionDistance, 0.05f);
            wheelCollider.GetComponent<ParticleSystem>().enableEmission = false;
        }
        wheelTransform.localPosition = position;

        //Steering the tire's rotation
        wheelTransform.localRotation = Quaternion.Euler (0f, collider.steerAngle, 90f);
    }
}
