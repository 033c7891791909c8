/*
 * Drives an AI rally car on four wheel colliders. Start loads streak and level values from
 * PlayerPrefs, picks a throttle level, sets suspension, friction and angular drag, and starts a
 * coroutine that cycles streak and skill text. Update runs the car's modes in order: engine cut
 * and restart, stuck detection that launches one of three reverse coroutines, rolling-start and
 * panic power, the finish slowdown, waypoint steering, and coasting when not navigating.
 * FixedUpdate recomputes downforce, panic and brake flags, then applies torque, steering and
 * downforce. Tagged trigger zones set brake, half-brake, caution, start and follow-in flags, and
 * any trigger exit clears them. Collisions count hits and flag wall contact. verticalInput,
 * horizontalInput, engineTorque, Navigate and speed are written from several of these places, so
 * the last writer before the physics step decides what the wheels get.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(Rigidbody))]

public class AiCarControllerFone3shale : MonoBehaviour 
{
	
	/// <summary>
	/// Every wheel is used without a check in Start and on every physics step, so all four must be
	/// assigned.
	/// </summary>
	[Space(10)][Header("Current Vehicle Wheel Colliders")]
	
	public WheelCollider frontLeftWheel;
	public WheelCollider frontRightWheel;
	public WheelCollider rearLeftWheel;
	public WheelCollider rearRightWheel;

	private float force;

	public float speed;

	private float savecornerspeed;

	public float push;

	public float crash;
	/// <summary>
	/// Copy of cornerspeed taken at Start. OnTriggerExit restores it after the coasting block in
	/// Update has set cornerspeed to 0.
	/// </summary>
	private float recover;
	public Text mphText;

	private Rigidbody playerRigidbody;
	private Transform thisTransform;

	public Transform centerOfMassTransform;

	public float verticalInput;
	/// <summary>
	/// Throttle value that navigation feeds to the wheels. Start sets it from the saved level.
	/// </summary>
	public float verticallevel;
	public float horizontalInput;
	public bool brakeInput;
	public bool brake;
	public bool maxsteer1;
	public bool maxsteer2;
	public bool steeringright;
	public bool steeringleft;
	/// <summary>
	/// Torque restored after an engine cut, a reverse or a rolling start. Start never sets it, so
	/// it comes from the Inspector. It is zeroed for good once the car has finished and stopped.
	/// </summary>
	public float originalpower;
	public bool rollingstart;
	public bool finished;

	[Space(10)]
	public Vector3 RelativeWaypointPosition;
	public Transform target;
	public bool Navigate;
	public bool FollowIn;

	public GameObject tarmacwing;
	public GameObject shalewing;

	public GameObject waiting;

	public bool shale;

	public int oppolockpower;

	public bool Reverseie;

	public float understeer;

	public bool panic;

	public float push1;
	public float push2;
	public float push3;
	/// <summary>
	/// Before 240 s this picks push1 (below 2) or push2 (above 2). A value of exactly 2 matches
	/// neither, so push keeps its last value.
	/// </summary>
	public float impact;

	public bool nz;

	public float angular;

	public AudioSource bighitNZ;
	public AudioClip[] bighitNZSounds;
	private int whichCue;

	public bool wallriding;

	public bool engine;
	/// <summary>
	/// Seconds counted while the engine is off. After 1 s the engine restarts.
	/// </summary>
	public float enginetime;


	public bool turnleft;
	public bool start;
	public float randomleft;
	public float randompush;

	/// <summary>
	/// Number of collision entries. Once it passes maxhits the car is retired for the rest of the
	/// race.
	/// </summary>
	public int hits;

	public Text skill;

	public float level;

	public bool caution;

	public bool halfbrake;

	public int streakwin;
	public int streakloose;
	public int winning;


	//Major Car Performance Settings//
	[Space(10)]
	[Header ("Car Performance Settings")]
	[Tooltip ("Power of the Vehicle Engine")]
	public float engineTorque = 600.0f;
	/// <summary>
	/// These are used as motor torque, multiplied by the negative verticalInput of a brake zone, so
	/// they push the wheels backwards instead of setting brakeTorque.
	/// </summary>
	public float frontleftbrake = 300.0f;
	public float frontrightbrake = 300.0f;
	public float rearleftbrake = 300.0f;
	public float rearrightbrake = 300.0f;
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
	public float rearSideGripTar = 1.65f;
	public float downForce = 3.0f;
	public float cornerspeed = 30.0f;
	public float recoveryspeed = 10.0f;
	public float rollingpower = 50.0f;
	public float pressure = 1.0f;
	public float extradownforce = 4.0f;
	public float rotateright = 3000.0f;
	public float rotateleft = -3000.0f;
	public float steeramounttobackoff = 0.4f;
	/// <summary>
	/// Grows while the car is stuck. The reverse coroutines set it to -1, so after an escape the
	/// car must sit still for 1.75 s before the 0.75 s threshold is crossed again.
	/// </summary>
	public float stucktime = 3.0f;
	public int maxhits = 150;

	
	void Start()
	{



		//Win Streak Setting
		streakwin = PlayerPrefs.GetInt("streakwin",0);
		streakloose = PlayerPrefs.GetInt("streakloose",0);
		level = PlayerPrefs.GetFloat ("level",0.0f);






		// Runs alongside the rest of Start. Its first stage uses the streak values read above, and
		// its last stage uses level.
		StartCoroutine (StartProcedure ());
		
		
		//TONE DOWN AGRESSION BY BOT LEVEL
		if (level == 1.0f)
		{
			verticallevel = 0.5f;
		}
		if (level == 2.0f)
		{
			verticallevel = 0.75f;
		}
		// Levels 0, 3 and 4 give full throttle. Any other stored value leaves verticallevel at its
		// Inspector value.
		if (level == 3.0f || level == 0.0f)
		{
			verticallevel = 1.0f;
		}
		if (level == 4.0f || level == 0.0f)
		{
			verticallevel = 1.0f;
		}

		
		// A small left steer, from -0.1 to 0, used while turnleft and start are both set.
		randomleft = Random.Range (-0.1f,-0.0f);
		randompush = Random.Range (0.0f,0.5f);

		if (nz)
		{
			push = randompush;
		}



		//Wheel Collider Vairable Code//
		savecornerspeed = cornerspeed;
		recover = cornerspeed;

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

		// These three tests together cover every combination of shale and nz, and exactly one of
		// them runs.
		if (shale && !nz)
		{
			rearSideway.stiffness = rearSideGrip;

			GetComponent<Rigidbody>().angularDrag = 2.1f;
		}
		if (shale && nz)
		{
			rearSideway.stiffness = rearSideGrip;
			
			GetComponent<Rigidbody>().angularDrag = angular;
		}

		if (!shale)
		{
			rearSideway.stiffness = rearSideGripTar;

			GetComponent<Rigidbody>().angularDrag = 2.5f;

		}



		// WheelFrictionCurve is a struct, so each wheel gets its own copy of a curve.
		frontLeftWheel.forwardFriction = frontForward;
		frontLeftWheel.sidewaysFriction = frontSideway;
		frontRightWheel.forwardFriction = frontForward;
		frontRightWheel.sidewaysFriction = frontSideway;
		
		
		rearLeftWheel.forwardFriction = rearForward;
		rearLeftWheel.sidewaysFriction = rearSideway;
		rearRightWheel.forwardFriction = rearForward;
		rearRightWheel.sidewaysFriction = rearSideway;
		
		
		
	}

	/// <summary>
	/// Shows three texts 2.5 s apart. The winning flag decides which streak is shown as 0. skill
	/// must be assigned before Start.
	/// </summary>
	IEnumerator StartProcedure()
	{



		winning = PlayerPrefs.GetInt("winning",0);

		skill.fontSize = 15;
		skill.color = Color.green;
		if (winning == 0)
		{
			skill.text = "Win Streak Is " + 0;
		}
		if (winning == 1)
		{
			skill.text = "Win Streak Is " + streakwin;
		}
		yield return new WaitForSeconds (2.5f);
		skill.color = Color.white;
		if (winning == 0)
		{
			skill.text = "Losing Streak Is " + streakloose;
		}
		if (winning == 1)
		{
			skill.text = "Losing Streak Is " + 0;
		}

		yield return new WaitForSeconds (2.5f);		
		skill.color = Color.red;
		skill.fontSize = 21;
		if (level == 1.0f)
		{
			skill.text = "Rookie";
		}
		if (level == 2.0f)
		{
			skill.text = "Semi/Pro";
		}
		if (level == 0.0f || level == 3.0f)
		{
			skill.text = "Professional";
		}
		if (level == 4.0f)
		{
			skill.text = "Extreme";
		}



	}


	/// <summary>
	/// Turns off tracking and reverses with full left lock for 2 s, then drives forward for 0.55 s.
	/// With originalpower 600, each rear wheel gets 600 × -40 × 10 = -240000. In the forward phase,
	/// Reverseie and Navigate are both false, so the coasting block in Update can overwrite
	/// steering and throttle.
	/// </summary>
	IEnumerator ReverseLeft()
	{
		panic = false;
		Reverseie = true;
		engineTorque = originalpower;
		GetComponent<WaypointProgressTrackerBanger>().enabled = false;
		Navigate = false;
		verticalInput = -40.0f;
		horizontalInput = -1.0f;
		yield return new WaitForSeconds (2.0f);
		Reverseie = false;
		verticalInput = 4.0f;
		yield return new WaitForSeconds (0.55f);
		GetComponent<WaypointProgressTrackerBanger>().enabled = true;
		Navigate = true;
		yield return new WaitForSeconds (0.5f);
		stucktime = -1.0f;

	}
	
	IEnumerator ReverseRight()
	{
		panic = false;
		Reverseie = true;
		engineTorque = originalpower;
		GetComponent<WaypointProgressTrackerBanger>().enabled = false;
		Navigate = false;
		verticalInput = -40.0f;
		horizontalInput = 1.0f;
		yield return new WaitForSeconds (2.0f);
		Reverseie = false;
		verticalInput = 4.0f;
		yield return new WaitForSeconds (0.55f);
		GetComponent<WaypointProgressTrackerBanger>().enabled = true;
		Navigate = true;
		yield return new WaitForSeconds (0.5f);
		stucktime = -1.0f;
	}

	/// <summary>
	/// Unlike the side escapes, this one reverses straight with a tenth of their throttle, for 2.75
	/// s.
	/// </summary>
	IEnumerator ReverseCentre()
	{
		panic = false;
		Reverseie = true;
		engineTorque = originalpower;
		GetComponent<WaypointProgressTrackerBanger>().enabled = false;
		Navigate = false;
		verticalInput = -4.0f;
		horizontalInput = 0.0f;
		yield return new WaitForSeconds (2.75f);
		Reverseie = false;
		verticalInput = 4.0f;
		yield return new WaitForSeconds (0.55f);
		GetComponent<WaypointProgressTrackerBanger>().enabled = true;
		Navigate = true;
		yield return new WaitForSeconds (0.5f);
		stucktime = -1.0f;
	}


	
	void Update()
	{
		

		if (wallriding && nz && speed > 10.0f)
		{
			GetComponent<Rigidbody>().drag = 0.9f;
		}

		if (!wallriding && nz && !caution)
		{
			GetComponent<Rigidbody>().drag = 0.1f;
		}

		// start is cleared on every trigger exit and is never set inside this class.
		if (turnleft && start)
		{

			verticalInput = verticallevel;
			horizontalInput = randomleft;

		}



		// Retirement. The engine stays off because the restart below needs hits below maxhits.
		if (hits > maxhits)
		{
			engine = false;
			Navigate = false;
			horizontalInput = -0.5f;
			steeringSensitivity = 0.0f;
			verticalInput = -0.1f;
		}



		// While caution is set, FixedUpdate clears engine on every step, which undoes this 1 s
		// restart. A restart sets steering to 50, not to the Inspector value.
		if (!engine)
		{
			engineTorque = 0.0f;

			if (hits < maxhits)
			{
				enginetime = enginetime + Time.deltaTime;
				if (enginetime > 1.0f)
				{
					engineTorque = originalpower;
					engine = true;
					enginetime = 0.0f;
					steeringSensitivity = 50.0f;
				}
			}
		}



		if (Navigate)
		{
			NavigateTowardsWaypoint();
		}


		// Stuck means under 3 mph for longer than 0.75 s while navigating, so the clock waits while
		// an escape runs. It is ignored during the first 20 s of the level so the grid start cannot
		// trigger a reverse.
		if (speed < 3.0f && Navigate)
		{
			stucktime = stucktime + Time.deltaTime;
		}
		else
		{
			stucktime = 0.0f;
		}

		// maxsteer1 means the last steer was right of 0.2, so the car backs out with left lock.
		// Clearing Navigate makes the stuck clock reset on the next frame, so only one escape
		// starts. The two maxsteer flags cannot both be set.
		if (stucktime > 0.75f  && Time.timeSinceLevelLoad > 20.0f  && maxsteer1 && !finished && !start && engine)
		{
			Navigate = false;
			StartCoroutine (ReverseLeft());
		}

		if (stucktime > 0.75f  && Time.timeSinceLevelLoad > 20.0f  && maxsteer2 && !finished && !start && engine)
		{
			Navigate = false;
			StartCoroutine (ReverseRight());
		}

		if (stucktime > 0.75f  && Time.timeSinceLevelLoad > 20.0f  && !maxsteer1 && !maxsteer2 && !finished && !start && engine)
		{
			Navigate = false;
			StartCoroutine (ReverseCentre());
		}






		// Order matters here, because the last assignment wins. During a rolling start FixedUpdate
		// keeps panic true, so at 20 mph or below neither panic branch runs and rollingpower
		// stands.
		if (rollingstart)
		{
			engineTorque = rollingpower;
		}

		if (!rollingstart && engine)
		{
			engineTorque = originalpower;
		}


		if (panic && speed > 20.0f && engine)
		{
			engineTorque = rollingpower;
		}

		if (!panic && engine)
		{
			engineTorque = originalpower;
		}





		// Once engineTorque and originalpower are zeroed, every later restore of originalpower
		// keeps the car unpowered.
		if (finished && speed > 2.0f)
		{
			waiting.SetActive(true);
			GetComponent<Rigidbody>().drag = 0.6f;
			Navigate = false;
			steeringSensitivity = 10.0f;
		}

		if (speed < 2.0f && finished)
		{
			engineTorque = 0;
			originalpower = 0;
		}



		// This is the second navigation pass in the same frame. speed here is the unsigned
		// magnitude, while FixedUpdate writes the signed forward value.
		if (Navigate)
		{
			NavigateTowardsWaypoint();
			if (playerRigidbody != null)
			{
				speed = playerRigidbody.velocity.magnitude * 2.237f;
			}
			if (mphText != null)
			{
				mphText.text = speed.ToString("F0") + " MPH";
			}
		}


		// Coasting mode. Between 1 and 5 mph, throttle is left as it was. The zeroed motor torques
		// are written again by FixedUpdate. At 8 mph the rear wheels get 50 × -0.3 × 10 = -150.
		if (!Navigate && !Reverseie && !start)
		{
			GetComponent<WaypointProgressTrackerBanger>().enabled = false;
			horizontalInput = -0.25f;
			GetComponent<Rigidbody>().drag = 0.6f;
			cornerspeed = 0.0f;
			if (speed > 5.0f)
			{
				engineTorque = 50.0f;
				verticalInput = -0.3f;
				frontRightWheel.motorTorque = 0;
				frontLeftWheel.motorTorque = 0;
				rearRightWheel.motorTorque = 0;
				rearLeftWheel.motorTorque = 0;
			}
			if (speed < 1.0f)
			{
				engineTorque = 0.0f;
				verticalInput = 0.0f;
				frontRightWheel.motorTorque = 0;
				frontLeftWheel.motorTorque = 0;
				rearRightWheel.motorTorque = 0;
				rearLeftWheel.motorTorque = 0;
			}
		}





	}



	void FixedUpdate()
	{



		// Downforce follows speed, forwards or backwards: at 25 mph it is 0.5, so the force scales
		// with speed times velocity squared.
		downForce = Mathf.Abs(speed)/50.0f;




		// Panic means a rolling start or a steer beyond ±0.7.
		if (!rollingstart && horizontalInput > -0.7f && horizontalInput < 0.7f)
		{
			panic = false;
		}
		else
		{
			panic = true;
		}



		// On shale, each physics step that steers right of 0.2 adds a yaw torque of oppolockpower.
		if (shale && horizontalInput > 0.2)
		{
			GetComponent<Rigidbody>().AddTorque(transform.up * oppolockpower);
		}


	

		// This throttle is applied by the torque lines below in the same step, even though
		// navigation overwrites it on the next Update.
		if (horizontalInput < -0.5 && !FollowIn && speed > 20.0f)
		{
			verticalInput = understeer;
		}





		if (!brakeInput)
		{
			brake = false;

		}
		

		// At cornerspeed 30, a speed of 35 sets brake, 25 clears it, and exactly 30 leaves it
		// unchanged.
		if (brakeInput && speed < cornerspeed)
		{
			brake = false;
		}
		
		if (brakeInput && speed > cornerspeed) 
		{
			brake = true;
			
		}




		if (caution)
		{
			engine = false;
		}







		//Applies the Current Settings from the Editor
		rearLeftWheel.motorTorque = engineTorque * verticalInput * 10;
		rearRightWheel.motorTorque = engineTorque * verticalInput * 10;
		// Reversing gives a negative value, which still counts as stuck below 3.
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
		
		// At 20 m/s, speed is about 44.7 mph, so downForce is about 0.894 and the force is 0.894 ×
		// 400 ≈ 358 N, applied straight down at the car's position.
		force = downForce * playerRigidbody.velocity.sqrMagnitude;
		playerRigidbody.AddForceAtPosition(force * -thisTransform.up, thisTransform.position);
	}
	
	
	
	
	
	////THIS IS THE WAYPOINT CODE
	private void NavigateTowardsWaypoint()
	{

		
		// The target is flattened to the car's height, so the ratio below is the sine of the
		// bearing, from -1 to 1. A target at the car's exact position gives 0/0, which is NaN.
		RelativeWaypointPosition = transform.InverseTransformPoint (new Vector3 (target.position.x, transform.position.y, target.position.z));
		// While turnleft is set, the random steer set in Update is kept.
		if (!turnleft)
		{
		horizontalInput = RelativeWaypointPosition.x / RelativeWaypointPosition.magnitude;
		}

		if (Mathf.Abs(horizontalInput) > 1.9f && !FollowIn && !finished)
		{
			verticalInput = verticallevel;

		}
		if (speed < 15.0f && !Reverseie && Navigate && !finished)
		{
			verticalInput = verticallevel;
		}

		//IMPORTANT FOLLOW IN AI CODE
		if (Time.timeSinceLevelLoad < 240.0f  && impact < 2.0f && !nz)
		{
			push = push1;
		}
		if (Time.timeSinceLevelLoad < 240.0f  && impact > 2.0f && !nz)
		{
			push = push2;
		}
		if (Time.timeSinceLevelLoad > 240.0f && !nz)
		{
			push = push2;
		}



		if (speed < 15.0f)
		{
			verticalInput = verticallevel;
		}
		if (speed > 999.0f)
		{
			verticalInput = 0.0f;
		}
		
		// Both branches of this test and the next assign verticallevel, so afterwards throttle is
		// verticallevel whatever the lines above set. Only the brake branches below change it. The
		// maxsteer flags pick the escape direction.
		if (horizontalInput > 0.2f)
		{
			maxsteer1 = true;
			
			verticalInput = verticallevel;
		}
		else
		{
			maxsteer1 = false;
			verticalInput = verticallevel;
		}
		
		if (horizontalInput < -0.2f)
		{
			maxsteer2 = true;
			
			verticalInput = verticallevel;
		}
		else
		{
			maxsteer2 = false;
			verticalInput = verticallevel;
			
			
		}

		// On shale with frontrightbrake 300 and half brake, the front right wheel gets 300 × -0.5
		// = -150.
		if (shale)
		{
			if (brake)
			{
				if (!FollowIn)
				{
					verticalInput = -1.0f;
				}


				if (!FollowIn && halfbrake)
				{
					verticalInput = -0.5f;
				}



				if (FollowIn)
				{
					verticalInput = push;
				}
				

				frontRightWheel.motorTorque = frontrightbrake * verticalInput;
				frontLeftWheel.motorTorque = frontleftbrake * verticalInput;
				rearLeftWheel.motorTorque = rearleftbrake * verticalInput;
				rearRightWheel.motorTorque = rearrightbrake * verticalInput;
			}
			else
			{
				// Zeroing the front wheels here stops brake torque from staying on after leaving a
				// zone.
				brake = false;
				
				frontRightWheel.motorTorque = 0;
				frontLeftWheel.motorTorque = 0;
				rearLeftWheel.motorTorque = engineTorque * verticalInput * 10;
				rearRightWheel.motorTorque = engineTorque * verticalInput * 10;
			}

		}



		if (!shale)
		{
			if (brake)
			{
				if (!FollowIn)
				{
					verticalInput = -1.0f;
				}
				
				
				
				if (FollowIn)
				{
					verticalInput = push;
				}
				

				// On tarmac the front wheels use a fixed 1000 instead of the per-wheel fields.
				frontRightWheel.motorTorque = 1000 * verticalInput;
				frontLeftWheel.motorTorque = 1000 * verticalInput;
				rearLeftWheel.motorTorque = rearleftbrake * verticalInput;
				rearRightWheel.motorTorque = rearrightbrake * verticalInput;
			}
			else
			{
				brake = false;
				
				frontRightWheel.motorTorque = 0;
				frontLeftWheel.motorTorque = 0;
				rearLeftWheel.motorTorque = engineTorque * verticalInput * 10;
				rearRightWheel.motorTorque = engineTorque * verticalInput * 10;
			}
			
		}



	}




	
	
	
	/// <summary>
	/// Runs on each physics step while inside a trigger, so these flags come back after any exit
	/// clears them. FollowIn is set only on entry and does not come back this way.
	/// </summary>
	private void OnTriggerStay(Collider other) 
	{
		if (other.GetComponent<Collider>().tag == "Brake")
		{
			brakeInput = true;
		}

		if (other.GetComponent<Collider>().tag == "halfbrake"  ) 
		{
			brakeInput = true;
			halfbrake = true;
		}

		if (other.GetComponent<Collider>().tag == "caution"  ) 
		{
			verticalInput = verticallevel;
			GetComponent<Rigidbody>().drag = 0.6f;
		}

		if (other.GetComponent<Collider>().tag == "penalty")
		{
			caution = true;
		}



		if (other.GetComponent<Collider>().tag == "start")
		{
			turnleft = true;

		}






	}
	
	
	
	
	
	
	/// <summary>
	/// Any exit clears every zone flag, whichever trigger was left, including zones the car is
	/// still inside.
	/// </summary>
	private void OnTriggerExit(Collider other) 
	{

		turnleft = false;
		start = false;


		cornerspeed = recover;
		brakeInput = false;
		halfbrake = false;
		FollowIn = false;
		caution = false;
		if (!nz)
		{
		GetComponent<Rigidbody>().drag = 0.05f;
		}
		if (nz)
		{
			GetComponent<Rigidbody>().drag = 0.1f;
		}
		
		
	}
	
	private void OnTriggerEnter(Collider other) 
	{

		if (other.GetComponent<Collider>().tag == "FollowIn")
		{
			FollowIn = true;

			if (engine)
			{

				// Update assigns engineTorque again on every frame, so this boost lasts only until
				// the next Update.
				engineTorque = engineTorque + push;
			}
				
		}


		// Ends the rolling start only while navigating.
		if (other.GetComponent<Collider>().tag == "startrace" && Navigate)
		{
			rollingstart = false;

		}






	}










	private void OnCollisionEnter(Collision otherCollider)
	{




		hits++;


		// Random.Range with int bounds excludes the upper bound, so the index always falls inside
		// the array.
		if (otherCollider.relativeVelocity.magnitude > 20.0f)
		{
			whichCue = Random.Range (0, bighitNZSounds.Length);
			bighitNZ.PlayOneShot (bighitNZSounds[whichCue]);
		}
		
		
		
		if (otherCollider.transform.gameObject.tag == "Wall")
		{
			wallriding = true;
		}
		

	}

	
	
	
	
	
	/// <summary>
	/// Leaving any collider clears wall contact, even while another wall is still touched.
	/// </summary>
	private void OnCollisionExit(Collision collisionInfo)
	{
		wallriding = false;
		
	}






}
