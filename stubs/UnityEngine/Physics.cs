// Stand-in for the Unity engine: the physics types the scripts use. Not Unity's code. No physics
// is simulated: each holds what is set on it, and the host sets what the engine would (velocity,
// wheel contacts) and sends the trigger and collision messages.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static int defaultSolverIterations = 6;
	}

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 centerOfMass;
		public float drag;
		public float angularDrag = 0.05f;
		public RigidbodyConstraints constraints;

		// Forces move nothing here: there is no simulation.
		public void AddForce(Vector3 force) { }
		public void AddForceAtPosition(Vector3 force, Vector3 position) { }
		public void AddTorque(Vector3 torque) { }
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public Vector3 relativeVelocity;
		public Transform transform;
	}

	public struct JointSpring
	{
		public float spring, damper, targetPosition;
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip, extremumValue, asymptoteSlip, asymptoteValue, stiffness;
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float forwardSlip, sidewaysSlip;
	}

	public class WheelCollider : Collider
	{
		public float steerAngle, motorTorque, suspensionDistance, radius = 0.5f;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction, sidewaysFriction;
		// The contact the host sets; none by default.
		public WheelHit? groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = groundHit ?? new WheelHit();
			return groundHit.HasValue;
		}
	}
}
