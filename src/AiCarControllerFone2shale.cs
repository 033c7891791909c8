using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Start reads the Rigidbody through GetComponent, so the attribute keeps one on the same
/// GameObject.
/// </summary>
[RequireComponent(typeof(Rigidbody))]

public class AiCarControllerFone2shale : MonoBehaviour 
{

	[Space(10)][Header("Current Vehicle Wheel Colliders")]
	
	public WheelCollider frontLeftWheel;
	public WheelCollider frontRightWheel;
	public WheelCollider rearLeftWheel;
	public WheelCollider rearRightWheel;

	private float force;

	public float speed;

	public float crash;
	private float recover;
	public Text mphText;

	private Rigidbody playerRigidbody;
	private Transform thisTransform;

	public Transform centerOfMassTransform;

	public float verticalInput;
	public float horizontalInput;
	public bool brakeInput;
	public bool maxsteer1;
	public bool maxsteer2;

	
	[Space(10)]
	public Vector3 RelativeWaypointPosition;
	public Transform target;
	public bool Brake;
	public bool FollowIn;


	//Major Car Performance Settings//
	[Space(10)]
	[Header ("Car Performance Settings")]
	[Tooltip ("Power of the Vehicle Engine")]
	public float engineTorque = 600.0f;
	public float brakingPower = 300.0f;
	[Tooltip("Input sensitivity for the sharpness of the steering")]
	public float steeringSensitivity = 20.0f;
	[Tooltip("Increase for longer suspension, vehicle will ride higher")]
	public float frontSuspHeight = 0.3f;
	public float rearSuspHeight = 0.3f;
	[Tooltip("Raise this value to tighten the suspension, Lower the value to loosen the suspension")]
	public float suspSpring = 35000.0f;
	[Tooltip("Raise this value to quicken the suspension response")]
	public float suspDamping = 1200.0f;
	public float suspTarget = 0.5f;
	public float frontForwardGrip = 2.0f;
	public float frontSideGrip = 1.5f;
	public float rearForwardGrip = 2.0f;
	public float rearSideGrip = 1.65f;
	public float fakebrake = 300000.0f;
	public float downForce = 3.0f;
	public float cornerspeed = 30.0f;
	public float pressure = 1.0f;


	void Start()
	{
		//Wheel Collider Vairable Code//
		recover = cornerspeed;
		// The Inspector cornerspeed is saved in recover just above, so OnTriggerExit can restore
		// it after a FollowIn zone swaps in crash. defaultSolverIterations is a global Physics
		// setting, so this affects every Rigidbody created afterwards, not just this car.
		Physics.defaultSolverIterations = 24;


		thisTransform = transform;
		playerRigidbody = GetComponent<Rigidbody> ();


		//This applies the Center of Mass
		if (centerOfMassTransform != null){
			playerRigidbody.centerOfMass = centerOfMassTransform.transform.localPosition;
		}
		//If there is no Center of Mass setting, this will prompt the user to add a Center of Mass
		else if (centerOfMassTransform == null){
			Debug.LogError("You need to find the Center Of Mass object and assign it to the CarController.cs script");
		}
		
		//This applies the suspension properties
		frontLeftWheel.suspensionDistance = frontSuspHeight;
		frontRightWheel.suspensionDistance = frontSuspHeight;
		rearLeftWheel.suspensionDistance = rearSuspHeight;
		rearRightWheel.suspensionDistance = rearSuspHeight;
		
		//Gathers the current Suspension Settings in the Editor
		JointSpring spring = new JointSpring();
		spring.damper = suspDamping;
		spring.spring = suspSpring;
		spring.targetPosition = suspTarget;
		
		
		//Applies the suspenion settings from the editor to the vehicle Wheel Colliders
		frontLeftWheel.suspensionSpring = spring;
		frontRightWheel.suspensionSpring = spring;
		rearLeftWheel.suspensionSpring = spring;
		rearRightWheel.suspensionSpring = spring;
		
		WheelFrictionCurve frontForward = new WheelFrictionCurve();
		WheelFrictionCurve frontSideway = new WheelFrictionCurve();
		WheelFrictionCurve rearForward = new WheelFrictionCurve();
		WheelFrictionCurve rearSideway = new WheelFrictionCurve();
		
		//Applies the settings from the configured grip and friction values
		frontForward.extremumSlip = 0.4f;
		frontForward.extremumValue = 1.0f;
		frontForward.asymptoteSlip = 0.8f;
		frontForward.asymptoteValue = 0.5f;
		frontSideway.extremumSlip = 0.2f;
		frontSideway.extremumValue = 1.0f;
		frontSideway.asymptoteSlip = 0.5f;
		frontSideway.asymptoteValue = 0.75f;
		rearForward.extremumSlip = 0.4f;
		rearForward.extremumValue = 1.0f;
		rearForward.asymptoteSlip = 0.8f;
		rearForward.asymptoteValue = 0.5f;
		rearSideway.extremumSlip = 0.2f;
		rearSideway.extremumValue = 1.0f;
		rearSideway.asymptoteSlip = 0.5f;
		rearSideway.asymptoteValue = 0.75f;
		
		
		frontForward.stiffness = frontForwardGrip;
		frontSideway.stiffness = frontSideGrip;
		rearForward.stiffness = rearForwardGrip;
		rearSideway.stiffness = rearSideGrip;


		frontLeftWheel.forwardFriction = frontForward;
		frontLeftWheel.sidewaysFriction = frontSideway;
		frontRightWheel.forwardFriction = frontForward;
		frontRightWheel.sidewaysFriction = frontSideway;
		

		rearLeftWheel.forwardFriction = rearForward;
		rearLeftWheel.sidewaysFriction = rearSideway;
		rearRightWheel.forwardFriction = rearForward;
		rearRightWheel.sidewaysFriction = rearSideway;


	
	}
	
	void Update()
	{
		NavigateTowardsWaypoint();

		if (playerRigidbody != null)
		{
			// 2.237 converts metres per second to miles per hour: 10 m/s reads as about 22.4.
			// FixedUpdate writes the forward component in miles per hour too.
			speed = playerRigidbody.velocity.magnitude * 2.237f;
		}
		if (mphText != null)
		{
			mphText.text = speed.ToString("F0") + " MPH";
		}


	}

	void FixedUpdate()
	{

		//Applies the Current Settings from the Editor
		rearLeftWheel.motorTorque = engineTorque * verticalInput * 10;
		rearRightWheel.motorTorque = engineTorque * verticalInput * 10;
		speed = Vector3.Dot(GetComponent<Rigidbody>().velocity, transform.forward) * 2.237f;
		
		//Steering/Turning
		frontLeftWheel.steerAngle = steeringSensitivity * horizontalInput;
		frontRightWheel.steerAngle = steeringSensitivity * horizontalInput;


		//Applying the Gradually Addition of Downforce Over Speed
		ApplyDownForce();




	}
	
	//Downforce code, this code pushes the car down onto the road increasing grip by the speed of the vehicle
	
	private void ApplyDownForce()
	{
		
		// Force grows with the square of speed: downForce 2 at 20 m/s gives 2 * 400 = 800, and at
		// 40 m/s it gives 3200.
		force = downForce * playerRigidbody.velocity.sqrMagnitude;
		playerRigidbody.AddForceAtPosition(force * -thisTransform.up, thisTransform.position);
	}





	////THIS IS THE WAYPOINT CODE
	private void NavigateTowardsWaypoint()
	{

		
		// The target is flattened to the car's own height, so slopes and crests do not change the
		// steering.
		RelativeWaypointPosition = transform.InverseTransformPoint (new Vector3 (target.position.x, transform.position.y, target.position.z));
		
		// x over distance is the sine of the bearing, in the range -1 to 1: 0 dead ahead, 1 fully
		// to the right. If the target sits exactly on the car, the magnitude is zero and the
		// result is NaN.
		horizontalInput = RelativeWaypointPosition.x / RelativeWaypointPosition.magnitude;


		if (Mathf.Abs(horizontalInput) > 0.9f && !FollowIn)
		{
			verticalInput = 1;
			// The force points backwards along the car's forward axis, which slows the car when
			// the waypoint is nearly sideways.
			GetComponent<Rigidbody>().AddForce((transform.forward * Time.deltaTime) * -fakebrake * verticalInput);
			
		}
		if (speed < 15.0f)
		{
			verticalInput = 1;
		}
		if (speed > 999.0f)
		{
			verticalInput = 0;
		}

		// The first block below sets verticalInput and the second only cuts it, so throttle ends
		// at 0 when the bearing is above 0.8 or below -0.8.
		if (horizontalInput > 0.8f)
		{
			maxsteer1 = true;

			downForce = 2.0f;

			verticalInput = 0.0f;
		}
		else
		{
			downForce = 2.0f;
			maxsteer1 = false;
			verticalInput = 1;
		}

		if (horizontalInput < -0.8f)
		{
			maxsteer2 = true;

			downForce = 2.0f;
			
			verticalInput = 0.0f;
		}
		else
		{
			downForce = 2.0f;
			maxsteer2 = false;


		}


		// Brake is cleared once the car is under cornerspeed.
		if (Brake && speed < cornerspeed)
		{
			Brake = false;
		}

		//This is the Brake Zone Code But is reveresed
		if (brakeInput && !FollowIn && speed > cornerspeed) 
		{
			
			// The negative input turns the forward force into a backward push while the car is
			// above cornerspeed in a brake zone.
			verticalInput = -0.5f;
			GetComponent<Rigidbody>().AddForce((transform.forward * Time.deltaTime) * fakebrake * verticalInput);
			
		}


	}






	
	
	
	private void OnTriggerStay(Collider other) 
	{
		// brakeInput stays true until any trigger exit clears it.
		if (other.GetComponent<Collider>().tag == "Brake") 
		{
			brakeInput = true;
		}
	}
	
	
	
	
	
	
	private void OnTriggerExit(Collider other) 
	{


		// Every trigger exit resets all zone state, whatever the tag of the trigger left.
		cornerspeed = recover;
		brakeInput = false;
		FollowIn = false;
		
		
	}

	private void OnTriggerEnter(Collider other) 
	{

		if (other.GetComponent<Collider>().tag == "FollowIn")
		{
			// Inside a FollowIn zone, the crash value stands in for cornerspeed until the car
			// exits.
			cornerspeed = crash;
			brakeInput = false;
			FollowIn = true;
			verticalInput = 0.0f;
		}


	}




}
