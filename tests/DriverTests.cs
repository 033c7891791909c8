/*
 * Each test builds one script through SceneTest's Load, sets the public fields and prefs it reads,
 * then advances time with Engine.Frame or Engine.Run and asserts on the fields, wheels and
 * Rigidbody the script drove. Trigger and collision messages are sent with SendMessage; checks
 * that depend on a frame update come after a frame, while checks on the handlers' own changes come
 * straight after the message. The vectors ahead, right and left are targets straight in front of,
 * to the right of and to the left of the origin. Tests that loop over tuples build a fresh car for
 * each row.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// AI drivers (AiCarControllerFone2shale, AiCarControllerFone3shale), wheels (CarSteer,
/// TireToWheel) and track objects (TeamStrategy, ResetVehicle, ReleaseStuckCarsOnRoof, LODer). No
/// physics runs: the tests set velocities and contacts and send the trigger and collision
/// messages physics would.
/// </summary>
public class DriverTests : SceneTest
{
	/// <summary>
	/// Stands for whatever the car drives into: a collider on a fresh object named and tagged with
	/// the given tag, so the scripts' tag checks see it.
	/// </summary>
	static Collider Zone(string tag)
	{
		GameObject zone = new GameObject(tag) { tag = tag };
		return zone.AddComponent<Collider>();
	}

	static Rigidbody Body(MonoBehaviour script) { return script.GetComponent<Rigidbody>(); }

	/// <summary>
	/// Builds an AiCarControllerFone2shale with a target, and puts its centre-of-mass marker and
	/// front suspension height at known values that the start-up test expects to see copied.
	/// </summary>
	static AiCarControllerFone2shale Racer(Vector3 target)
	{
		AiCarControllerFone2shale ai = Load<AiCarControllerFone2shale>();
		ai.target.position = target;
		ai.centerOfMassTransform.localPosition = new Vector3(0, -0.5f, 0.2f);
		ai.frontSuspHeight = 0.4f;
		return ai;
	}

	[Fact]
	public void RacerStartSetsUpWheelsAndBody()
	{
		AiCarControllerFone2shale ai = Racer(new Vector3(0, 0, 10));
		Engine.Frame();
		// The body's centre of mass takes the marker's local position; the front suspension takes
		// frontSuspHeight 0.4, while the rear gets 0.3.
		Assert.Equal(new Vector3(0, -0.5f, 0.2f), Body(ai).centerOfMass);
		Assert.Equal(24, Physics.defaultSolverIterations);
		Assert.Equal(0.4f, ai.frontRightWheel.suspensionDistance);
		Assert.Equal(0.3f, ai.rearLeftWheel.suspensionDistance);
		Assert.Equal(35000f, ai.rearRightWheel.suspensionSpring.spring);
		Assert.Equal(1200f, ai.frontLeftWheel.suspensionSpring.damper);
		Assert.Equal(1.5f, ai.frontLeftWheel.sidewaysFriction.stiffness);
		Assert.Equal(0.2f, ai.frontLeftWheel.sidewaysFriction.extremumSlip);
		Assert.Equal(1.65f, ai.rearRightWheel.sidewaysFriction.stiffness);
		Assert.Equal(2f, ai.rearLeftWheel.forwardFriction.stiffness);
	}

	[Fact]
	public void RacerSteersTowardTheTargetAndDrives()
	{
		// With the car at rest at the origin facing +z, a target at (10, 0, 1) is almost beside it
		// on the right, so full right lock is expected with no throttle.
		AiCarControllerFone2shale ai = Racer(new Vector3(10, 0, 1));
		Body(ai).velocity = new Vector3(0, 0, 10);
		Engine.Run(0.1f);
		Assert.InRange(ai.horizontalInput, 0.99f, 1f);
		Assert.True(ai.maxsteer1 && !ai.maxsteer2);
		Assert.Equal(0f, ai.verticalInput);
		// 22.37 is 10 m/s times 2.237, and the caption shows only the whole-mph part.
		Assert.Equal(22.37f, ai.speed, 2);
		Assert.Equal("22 MPH", ai.mphText.text);
		Assert.Equal(0f, ai.rearLeftWheel.motorTorque);
		// The front steer angle is 20 degrees times the steering input, so about 20 here.
		Assert.Equal(20 * ai.horizontalInput, ai.frontRightWheel.steerAngle, 3);
		Assert.Equal(2f, ai.downForce);
		// The field is private, so its value is read by reflection.
		Assert.Equal(200f, (float)typeof(AiCarControllerFone2shale).GetField("force", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ai), 2);

		// Mirroring the target to the left flips the full-lock flags and still gives no throttle.
		ai.target.position = new Vector3(-10, 0, 1);
		Engine.Run(0.1f);
		Assert.True(ai.maxsteer2 && !ai.maxsteer1);
		Assert.Equal(0f, ai.verticalInput);
		Assert.Equal(0f, ai.rearRightWheel.motorTorque);

		// With the target straight ahead, full throttle gives 6000 on the rear wheels.
		ai.target.position = new Vector3(0, 0, 10);
		Engine.Run(0.1f);
		Assert.Equal(1f, ai.verticalInput);
		Assert.Equal(6000f, ai.rearLeftWheel.motorTorque);
	}

	[Fact]
	public void RacerBrakesInBrakeZonesAndFollowsIn()
	{
		AiCarControllerFone2shale ai = Racer(new Vector3(0, 0, 10));
		// crash is the corner speed that the FollowIn zone is expected to set.
		ai.crash = 12;
		// 20 m/s is 44.7 mph, over cornerspeed 30 in whichever callback wrote speed last.
		Body(ai).velocity = new Vector3(0, 0, 20);
		Engine.Frame();
		// The brake input is checked after a frame has run with the car inside the zone; it is
		// expected to give -0.5 throttle.
		ai.gameObject.SendMessage("OnTriggerStay", Zone("Brake"));
		Engine.Frame();
		Assert.True(ai.brakeInput);
		Assert.Equal(-0.5f, ai.verticalInput);

		// Entering FollowIn takes effect at once: braking is cleared and cornerspeed drops to the
		// crash value 12; after a frame the throttle is full again.
		ai.gameObject.SendMessage("OnTriggerEnter", Zone("FollowIn"));
		Assert.True(ai.FollowIn);
		Assert.False(ai.brakeInput);
		Assert.Equal(12f, ai.cornerspeed);
		Engine.Frame();
		Assert.Equal(1f, ai.verticalInput);

		// Leaving any zone is expected to end FollowIn and put cornerspeed back to 30.
		ai.gameObject.SendMessage("OnTriggerExit", Zone("Anything"));
		Assert.False(ai.FollowIn);
		Assert.Equal(30f, ai.cornerspeed);
	}

	/// <summary>
	/// Builds an AiCarControllerFone3shale with a progress tracker, navigation and engine on, 600
	/// base power and one big-hit clip, applies the caller's changes inside Load, then sets the
	/// target.
	/// </summary>
	static AiCarControllerFone3shale Driver(Vector3 target, Action<AiCarControllerFone3shale> setup = null)
	{
		AiCarControllerFone3shale ai = Load<AiCarControllerFone3shale>(a =>
		{
			a.gameObject.AddComponent<WaypointProgressTrackerBanger>();
			a.Navigate = true;
			a.engine = true;
			a.originalpower = 600;
			a.bighitNZSounds = new AudioClip[1];
			setup?.Invoke(a);
		}, true);
		ai.target.position = target;
		return ai;
	}

	static readonly Vector3 ahead = new Vector3(0, 0, 10), right = new Vector3(10, 0, 1), left = new Vector3(-10, 0, 1);

	[Fact]
	public void StartShowsStreakAndSkillCaptions()
	{
		// The prefs are set before Driver builds the car, so its start-up sees a win streak of 3
		// and a level of 2.
		PlayerPrefs.SetInt("winning", 1);
		PlayerPrefs.SetInt("streakwin", 3);
		PlayerPrefs.SetInt("streakloose", 2);
		PlayerPrefs.SetFloat("level", 2);
		AiCarControllerFone3shale ai = Driver(ahead);
		Engine.Frame();
		Assert.Equal("Win Streak Is 3", ai.skill.text);
		Assert.Equal(Color.green, ai.skill.color);
		Assert.Equal(15, ai.skill.fontSize);
		// Level 2 is expected to give a verticallevel of 0.75, and randomleft a value between -0.1
		// and 0.
		Assert.Equal(0.75f, ai.verticallevel);
		Assert.InRange(ai.randomleft, -0.1f, 0f);
		Engine.Run(2.6f);
		// After about 2.5 seconds the caption moves to the losing streak, which reads 0 while
		// winning is 1, even though streakloose is 2.
		Assert.Equal("Losing Streak Is 0", ai.skill.text);
		Assert.Equal(Color.white, ai.skill.color);
		Engine.Run(2.5f);
		// About 2.5 seconds later it shows the skill name in a larger font.
		Assert.Equal("Semi/Pro", ai.skill.text);
		Assert.Equal(21, ai.skill.fontSize);

		PlayerPrefs.SetInt("winning", 0);
		ai = Driver(ahead);
		Engine.Run(2.6f);
		// With winning at 0, the losing caption shows the stored streakloose of 2.
		Assert.Equal("Losing Streak Is 2", ai.skill.text);
	}

	[Fact]
	public void RearGripAndAngularDragFollowTheSurface()
	{
		// Each row is shale, nz, the expected angular drag and the expected rear sideways
		// stiffness; with angular 3 and rearSideGripTar 1.2, shale with nz gives a drag matching
		// angular, and nz alone gives a grip matching rearSideGripTar.
		var surfaces = new[] { (true, false, 2.1f, 1.65f), (true, true, 3f, 1.65f), (false, true, 2.5f, 1.2f) };
		foreach (var (shale, nz, drag, grip) in surfaces)
		{
			AiCarControllerFone3shale ai = Driver(ahead, a => { a.shale = shale; a.nz = nz; a.angular = 3; a.rearSideGripTar = 1.2f; });
			Engine.Frame();
			Assert.Equal(drag, Body(ai).angularDrag);
			Assert.Equal(grip, ai.rearLeftWheel.sidewaysFriction.stiffness);
			// Front grip stays 1.5 on every surface.
			Assert.Equal(1.5f, ai.frontRightWheel.sidewaysFriction.stiffness);
		}
	}

	[Fact]
	public void AnEngineCutRestartsAfterASecond()
	{
		AiCarControllerFone3shale ai = Driver(ahead, a => a.engine = false);
		Engine.Frame();
		// With the engine cut, no torque is applied; a little over a second later it restarts at
		// originalpower 600 with steering sensitivity 50.
		Assert.Equal(0f, ai.engineTorque);
		Engine.Run(1.1f);
		Assert.True(ai.engine);
		Assert.Equal(600f, ai.engineTorque);
		Assert.Equal(50f, ai.steeringSensitivity);
	}

	[Fact]
	public void PastMaxHitsTheCarIsWrecked()
	{
		// 151 hits is expected to be past the limit, so within two seconds the car stops driving
		// and steering.
		AiCarControllerFone3shale ai = Driver(ahead, a => a.hits = 151);
		Engine.Run(2);
		Assert.False(ai.engine || ai.Navigate);
		Assert.Equal(0f, ai.steeringSensitivity);
		Assert.Equal(0f, ai.engineTorque);
		Assert.Equal(0f, ai.frontLeftWheel.steerAngle);
	}

	[Fact]
	public void AStuckCarReversesAwayFromItsLastSteer()
	{
		// Each row is the target and the steer and throttle expected while reversing: the steer is
		// opposite to the side of the target, and a straight-ahead target gives no steer and a
		// weaker throttle of -4.
		var escapes = new[] { (right, -1f, -40f), (left, 1f, -40f), (ahead, 0f, -4f) };
		foreach (var (target, steer, throttle) in escapes)
		{
			AiCarControllerFone3shale ai = Driver(target);
			// The car never moves, so the stuck clock runs; reversing must not have begun by 19.9
			// seconds and must have begun by 20.1.
			Engine.Run(19.9f);
			Assert.False(ai.Reverseie);
			Engine.Run(0.2f);
			Assert.True(ai.Reverseie);
			Assert.False(ai.Navigate || ai.GetComponent<WaypointProgressTrackerBanger>().enabled);
			Assert.Equal(steer, ai.horizontalInput);
			Assert.Equal(throttle, ai.verticalInput);
			// One escape at a time: the stuck clock waits while it runs.
			Assert.Equal(0f, ai.stucktime);
		}
		// A second car shows the escape ending: once it has speed again, reversing stops within
		// about two seconds, and navigation with the tracker returns about half a second later.
		AiCarControllerFone3shale car = Driver(right);
		Engine.Run(20.1f);
		Body(car).velocity = new Vector3(0, 0, 10);
		Engine.Run(2.1f);
		Assert.False(car.Reverseie);
		Engine.Run(0.55f);
		Assert.True(car.Navigate && car.GetComponent<WaypointProgressTrackerBanger>().enabled);
	}

	[Fact]
	public void AFinishedCarSlowsAndStops()
	{
		AiCarControllerFone3shale ai = Driver(ahead, a => a.finished = true);
		// 8 m/s is about 17.9 mph; the finished car is expected to show waiting, stop navigating,
		// add drag and coast with light reverse throttle and a slight left steer.
		Body(ai).velocity = new Vector3(0, 0, 8);
		Engine.Run(0.1f);
		Assert.True(ai.waiting.activeSelf);
		Assert.False(ai.Navigate || ai.GetComponent<WaypointProgressTrackerBanger>().enabled);
		Assert.Equal(10f, ai.steeringSensitivity);
		Assert.Equal(0.6f, Body(ai).drag);
		Assert.Equal(-0.3f, ai.verticalInput);
		Assert.Equal(50f, ai.engineTorque);
		Assert.Equal(-0.25f, ai.horizontalInput);
		// At 0.4 m/s, about 0.9 mph, the car is expected to cut its power completely.
		Body(ai).velocity = new Vector3(0, 0, 0.4f);
		Engine.Run(0.1f);
		Assert.Equal(0f, ai.originalpower);
		Assert.Equal(0f, ai.engineTorque);
		Assert.Equal(0f, ai.verticalInput);
	}

	[Fact]
	public void BrakeZonesBrakeByTheSurface()
	{
		AiCarControllerFone3shale ai = Driver(ahead, a => a.shale = true);
		// 40 m/s is about 89.5 mph, fast enough for the brake zones to act.
		Body(ai).velocity = new Vector3(0, 0, 40);
		Engine.Frame();
		ai.gameObject.SendMessage("OnTriggerStay", Zone("Brake"));
		Engine.Frame();
		Assert.True(ai.brake);
		// On shale, a full brake zone is expected to give -300 on the front wheels, and a half
		// brake -150, half as much.
		Assert.Equal(-300f, ai.frontRightWheel.motorTorque);
		ai.gameObject.SendMessage("OnTriggerStay", Zone("halfbrake"));
		Engine.Frame();
		Assert.Equal(-150f, ai.rearLeftWheel.motorTorque);

		// On the default surface a half brake gives -1000 at the front and -300 at the rear, and
		// leaving the zone clears every brake flag and the torque.
		ai = Driver(ahead);
		Body(ai).velocity = new Vector3(0, 0, 40);
		Engine.Frame();
		ai.gameObject.SendMessage("OnTriggerStay", Zone("halfbrake"));
		Engine.Frame();
		Assert.Equal(-1000f, ai.frontLeftWheel.motorTorque);
		Assert.Equal(-300f, ai.rearRightWheel.motorTorque);
		ai.gameObject.SendMessage("OnTriggerExit", Zone("halfbrake"));
		Engine.Frame();
		Assert.False(ai.brake || ai.brakeInput || ai.halfbrake);
		Assert.Equal(0f, ai.frontLeftWheel.motorTorque);
	}

	[Fact]
	public void CautionPenaltyStartAndFollowInZones()
	{
		// push1 is set to 5; the rolling-start check further down expects 600 plus the car's push
		// value.
		AiCarControllerFone3shale ai = Driver(ahead, a => { a.nz = true; a.start = true; a.push1 = 5; });
		Engine.Frame();
		ai.gameObject.SendMessage("OnTriggerStay", Zone("caution"));
		// The caution drag is checked with no frame in between, so the trigger handler is expected
		// to set it itself.
		Assert.Equal(0.6f, Body(ai).drag);
		ai.gameObject.SendMessage("OnTriggerStay", Zone("start"));
		Engine.Frame();
		Assert.True(ai.turnleft);
		Assert.Equal(ai.randomleft, ai.horizontalInput);
		// The penalty zone sets caution and cuts the engine; leaving it clears caution, turnleft
		// and start, puts drag back to 0.1, and the engine restarts after about a second.
		ai.gameObject.SendMessage("OnTriggerStay", Zone("penalty"));
		Engine.Frame();
		Assert.True(ai.caution);
		Assert.False(ai.engine);
		Assert.Equal(0f, ai.engineTorque);

		ai.gameObject.SendMessage("OnTriggerExit", Zone("penalty"));
		Assert.False(ai.caution || ai.turnleft || ai.start);
		Assert.Equal(0.1f, Body(ai).drag);
		Engine.Run(1.1f);
		Assert.True(ai.engine);

		ai.rollingstart = true;
		ai.gameObject.SendMessage("OnTriggerEnter", Zone("FollowIn"));
		Assert.True(ai.FollowIn);
		Assert.Equal(600 + ai.push, ai.engineTorque, 3);
		// Crossing startrace is expected to end the rolling start.
		ai.gameObject.SendMessage("OnTriggerEnter", Zone("startrace"));
		Assert.False(ai.rollingstart);
	}

	[Fact]
	public void CollisionsCountHitsAndRideWalls()
	{
		AiCarControllerFone3shale ai = Driver(ahead, a => a.nz = true);
		Body(ai).velocity = new Vector3(0, 0, 15);
		Engine.Frame();
		GameObject wall = new GameObject("wall") { tag = "Wall" };
		// A 5 m/s hit on a car is counted but is too light for the big-hit sound or wall riding; a
		// 25 m/s hit on a Wall-tagged object plays the sound and starts wall riding, so hits
		// reaches 2.
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, 5), transform = new GameObject("car").transform });
		Assert.False(ai.bighitNZ.isPlaying || ai.wallriding);
		ai.gameObject.SendMessage("OnCollisionEnter", new Collision { relativeVelocity = new Vector3(0, 0, 25), transform = wall.transform });
		Assert.Equal(2, ai.hits);
		Assert.True(ai.bighitNZ.isPlaying && ai.wallriding);
		Engine.Frame();
		// Wall riding raises drag to 0.9 on the next frame, and leaving the wall ends it.
		Assert.Equal(0.9f, Body(ai).drag);
		ai.gameObject.SendMessage("OnCollisionExit", new Collision { transform = wall.transform });
		Assert.False(ai.wallriding);
	}

	[Fact]
	public void CarSteerTurnsBothFrontWheels()
	{
		// A steering input of 0.5 is expected to give 3 degrees on both front wheels.
		CarSteer steer = Load<CarSteer>(s => s.steerinput = 0.5f);
		Engine.Frame();
		Assert.Equal(3f, steer.wheelFR.steerAngle);
		Assert.Equal(3f, steer.wheelFL.steerAngle);
	}

	[Fact]
	public void TyreFollowsTheGroundAndSmokesPastTheSlipLimit()
	{
		TireToWheel tyre = Load<TireToWheel>(t =>
		{
			GameObject wheel = new GameObject("collider");
			t.wheelCollider = wheel.AddComponent<WheelCollider>();
			wheel.AddComponent<ParticleSystem>();
		});
		WheelCollider wheelCollider = tyre.wheelCollider;
		ParticleSystem smoke = wheelCollider.GetComponent<ParticleSystem>();
		// The wheel sits at height 1 with 0.3 of suspension, 10 degrees of steer and slip limits
		// of 0.4 forward and 0.2 sideways.
		wheelCollider.suspensionDistance = 0.3f;
		wheelCollider.steerAngle = 10;
		wheelCollider.forwardFriction = new WheelFrictionCurve { extremumSlip = 0.4f };
		wheelCollider.sidewaysFriction = new WheelFrictionCurve { extremumSlip = 0.2f };
		wheelCollider.transform.position = new Vector3(0, 1, 0);
		Engine.Frame();
		Assert.Equal(100f, smoke.emissionRate);
		Assert.False(smoke.enableEmission);
		Assert.Equal(-0.015f, tyre.transform.localPosition.y, 4);
		// The tyre's up direction is expected to match a 10 degree steer with the tyre turned 90
		// degrees about z.
		Assert.Equal(Quaternion.Euler(0, 10, 90) * Vector3.up, tyre.transform.localRotation * Vector3.up);

		// A forward slip of size 0.5 exceeds the forward extremumSlip of 0.4 and turns the smoke
		// on; a sideways slip of 0.1 stays under 0.2 and turns it off.
		wheelCollider.groundHit = new WheelHit { point = new Vector3(0, 0.6f, 0), forwardSlip = -0.5f };
		Engine.Frame();
		Assert.Equal(0.1f, tyre.transform.localPosition.y, 4);
		Assert.True(smoke.enableEmission);
		wheelCollider.groundHit = new WheelHit { point = new Vector3(0, 0.6f, 0), sidewaysSlip = 0.1f };
		Engine.Frame();
		Assert.False(smoke.enableEmission);
	}

	[Fact]
	public void AttackingSwitchesTheTrackerOffAndMovesTheTarget()
	{
		// Attacking disables the tracker and moves the car's target to the attack position; ending
		// the attack enables the tracker again.
		TeamStrategy team = Load<TeamStrategy>(t => t.gameObject.AddComponent<WaypointProgressTrackerBanger>());
		team.carsattackposition.position = new Vector3(4, 0, 2);
		team.attack = true;
		Engine.Frame();
		Assert.False(team.GetComponent<WaypointProgressTrackerBanger>().enabled);
		Assert.Equal(new Vector3(4, 0, 2), team.carstargetposition.position);
		team.attack = false;
		Engine.Frame();
		Assert.True(team.GetComponent<WaypointProgressTrackerBanger>().enabled);
	}

	[Fact]
	public void ASlowCarGoesToItsNearestSafePoint()
	{
		Transform near = null;
		ResetVehicle reset = Load<ResetVehicle>(r =>
		{
			r.gameObject.AddComponent<AIcar>();
			// The near point at (3, 0, 4) is 5 from the origin, against 10 for the far one, so the
			// reset should pick it and take its 90 degree yaw.
			near = new GameObject("near") { transform = { position = new Vector3(3, 0, 4), rotation = Quaternion.Euler(0, 90, 0) } }.transform;
			r.safePoints = new[] { new GameObject("far") { transform = { position = new Vector3(10, 0, 0) } }.transform, near };
		});
		// Nothing resets during the first 5.1 seconds at rest, nor while the car has speed; AIcar
		// reads 22.37 mph from 10 m/s.
		Engine.Run(5.1f);
		Body(reset).velocity = new Vector3(0, 0, 10);
		Engine.Run(3.1f);
		Assert.Equal(Vector3.zero, reset.transform.position);
		Assert.Equal(22.37f, reset.GetComponent<AIcar>().mySpeed, 2);

		Body(reset).velocity = Vector3.zero;
		// Another 5.1 seconds at rest moves the car from the origin to the near point.
		Engine.Run(5.1f);
		Assert.Equal(near.position, reset.transform.position);
		Assert.Equal(near.rotation * Vector3.forward, reset.transform.forward);
		// One reset at a time: once moved, the car is not sent back on the next frame.
		reset.transform.position = new Vector3(50, 0, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(50, 0, 0), reset.transform.position);
	}

	[Fact]
	public void FakeRoofHidesWhileACarStaysInside()
	{
		ReleaseStuckCarsOnRoof roof = Load<ReleaseStuckCarsOnRoof>();
		// Only AICar and Player objects staying inside hide the fake roof; a Wall does not, and
		// any exit shows it again.
		roof.gameObject.SendMessage("OnTriggerStay", Zone("Wall"));
		Assert.True(roof.fakeroof.activeSelf);
		roof.gameObject.SendMessage("OnTriggerStay", Zone("AICar"));
		Assert.False(roof.fakeroof.activeSelf);
		roof.gameObject.SendMessage("OnTriggerExit", Zone("Wall"));
		Assert.True(roof.fakeroof.activeSelf);
		roof.gameObject.SendMessage("OnTriggerStay", Zone("Player"));
		Assert.False(roof.fakeroof.activeSelf);
	}

	[Fact]
	public void LoderShowsTheRendererOnlyInAllowedZones()
	{
		LODer lod = Load<LODer>(l =>
		{
			l.gameObject.AddComponent<Renderer>();
			// level1 is set so that the renderer is expected to show only in LOD1 zones.
			l.level1 = true;
		});
		Engine.Frame();
		lod.gameObject.SendMessage("OnTriggerStay", Zone("LOD2"));
		Engine.Frame();
		// In an LOD2 zone the renderer is off, in LOD1 it is on, and leaving LOD1 turns it off and
		// clears the LOD1 flag.
		Assert.False(lod.rend.enabled);
		lod.gameObject.SendMessage("OnTriggerStay", Zone("LOD1"));
		Engine.Frame();
		Assert.True(lod.rend.enabled);
		lod.gameObject.SendMessage("OnTriggerExit", Zone("LOD1"));
		Engine.Frame();
		Assert.False(lod.rend.enabled || lod.LOD1);
	}
}
