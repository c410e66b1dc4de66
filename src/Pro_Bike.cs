/*
 * Drives a touch-controlled motorbike on a Rigidbody with two WheelColliders, all from
 * FixedUpdate. Each physics step derives engine RPM and gear from the rear wheel, places and spins
 * the wheel meshes and suspension parts from raycasts, then reads on-screen buttons hit through
 * UICamera. Touch input builds _vertical (throttle/brake) and _horizontal (lean), which change
 * velocity directly, push CharBody and pick a CharController lean pose. ResetBike restores the
 * pose, velocities, centre of mass and wheel torques; pressing R calls it.
 */
using UnityEngine;

public class Pro_Bike : MonoBehaviour
{
	public WheelCollider coll_frontWheel;
	public WheelCollider coll_rearWheel;
	public GameObject meshFrontWheel;
	public GameObject meshRearWheel;

	private float stiffPowerGain;
	private float tmpMassShift;

	// VEHICLE STATES
	public bool crashed = false;
	public float crashAngle01;
	public float crashAngle02;
	public float crashAngle03;
	public float crashAngle04;

	public Transform CoM;
	public float normalCoM;
	public float CoMWhenCrahsed;
	public Transform rearPendulumn;
	public Transform steeringWheel;
	public Transform suspensionFront_down;
	/// <summary>
	/// Baselines read in Start, which the suspension restoration methods move the springs back
	/// toward.
	/// </summary>
	float normalFrontSuspSpring, normalRearSuspSpring;
	/// <summary>
	/// Wheelbase along local z, front wheel z minus rear wheel z.
	/// </summary>
	float baseDistance;

	float tempMaxWheelAngle;
	float wheelPossibleAngle;
	Vector3 wheelCCenter;
	RaycastHit hit;
	
	public float bikeSpeed;
	public float frontBrakePower;
	public float EngineTorque;
	public float airRes;
	public float MaxEngineRPM;
	public float EngineRedline;
	public float MinEngineRPM;
	public float EngineRPM;
	public float[] GearRatio;
	public int CurrentGear = 0;
	bool ESP;

	Rigidbody thisRigidBody;
	Renderer MFWheelRenderer;
	Renderer MRWheelRenderer;

	public SmoothFollowCs smoothFollowRef;
	public Rigidbody CharBody;
	float bodyforce;
	float _horizontal, _vertical;
	bool isFrontWheelInAir = true;
	bool forgeBlocked = true;
	public Camera UICamera;
	Quaternion rearPendRotation;
	Vector3 temPos;
	Vector3 comLocalPos;
	Vector3 comPos;
	float springWeakness;
	float turn;
	public bool ForMobile;
	/// <summary>
	/// Caches components and hands this transform to the camera follower as its player, before any
	/// Start runs.
	/// </summary>
	void Awake()
	{
		Input.multiTouchEnabled=true;
		thisRigidBody = GetComponent<Rigidbody>();
		MFWheelRenderer = meshFrontWheel.GetComponent<Renderer>();
		MRWheelRenderer = meshRearWheel.GetComponent<Renderer>();
		smoothFollowRef.player = transform;
	}

	void Start () 
	{
		// The Rigidbody's mass centre starts at the CoM marker's local position; later steps move
		// the marker and copy it back.
		thisRigidBody.centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);
		MFWheelRenderer.material.color = Color.black;
		MRWheelRenderer.material.color = Color.black;
		thisRigidBody.interpolation = RigidbodyInterpolation.Interpolate;
		// Scales the inspector value once, so a set value of 2 becomes 60.
		frontBrakePower = frontBrakePower * 30f;
		normalRearSuspSpring = coll_rearWheel.suspensionSpring.spring;
		normalFrontSuspSpring = coll_frontWheel.suspensionSpring.spring;
		baseDistance = coll_frontWheel.transform.localPosition.z - coll_rearWheel.transform.localPosition.z;
		ForMobile=true;
	}

	void FixedUpdate () 
	{	
		// Engine RPM is derived from the rear wheel, not simulated; above the redline it is forced
		// to MaxEngineRPM, which makes ShiftGears search for a new gear this step.
		EngineRPM = coll_rearWheel.rpm * GearRatio[CurrentGear];
		
		if(EngineRPM > EngineRedline)
		{
			EngineRPM = MaxEngineRPM;
		}

		ShiftGears();

		ApplyLocalPositionToVisuals(coll_frontWheel);
		ApplyLocalPositionToVisuals(coll_rearWheel);

		// The swingarm follows the rear wheel's height. A wheel local y of 0.05 sets its x angle
		// to -8 + 5 = -3 degrees.
		rearPendRotation = Quaternion.Euler(-8f + meshRearWheel.transform.localPosition.y * 100, rearPendulumn.localEulerAngles.y, rearPendulumn.localEulerAngles.z);
		rearPendulumn.localRotation = rearPendRotation;
		temPos = suspensionFront_down.transform.localPosition;
		temPos.y = meshFrontWheel.transform.localPosition.y - .15f;
		suspensionFront_down.transform.localPosition = temPos;

		temPos = meshFrontWheel.transform.localPosition;
		temPos.z = meshFrontWheel.transform.localPosition.z - (suspensionFront_down.transform.localPosition.y + .4f) / 5f;
		meshFrontWheel.transform.localPosition = temPos;
		MFWheelRenderer.material.color = Color.black;
		MRWheelRenderer.material.color = Color.black;

		if(!crashed)
		{
			// Drag grows with speed: at 21 m/s and airRes 1, drag is 0.1 and angular drag 8.05.
			thisRigidBody.drag = (thisRigidBody.velocity.magnitude / 210f) * airRes;
			thisRigidBody.angularDrag = 7f + (thisRigidBody.velocity.magnitude / 20f);
		}

		// Converts m/s to km/h rounded to one decimal: 10.27 m/s gives 36.972, times 10 rounds to
		// 370, so 37.0.
		bikeSpeed = Mathf.Round(((thisRigidBody.velocity.magnitude *3.6f) *10f)) *0.1f;

		
		// Each touch is raycast from UICamera and matched against named button objects; every
		// touch on a button moves its axis by 0.1 per physics step, clamped to -1..1. Touches that
		// hit no button leave the axes unchanged.
		if (Input.touchCount > 0) {
			foreach (Touch t in Input.touches) {
				Ray ray = UICamera.ScreenPointToRay (t.position);
				if (Physics.Raycast (ray, out hit)) {
					if (hit.transform.gameObject.name == "ForwardInput") {
						_vertical += 0.1f;
						if (_vertical > 1) {
							_vertical = 1;
						}
					}
					if (hit.transform.gameObject.name == "BackwardInput") {
						_vertical -= 0.1f;
						if (_vertical < -1) {
							_vertical = -1;
						}
					}
					if (hit.transform.gameObject.name == "LeftLean") {
						_horizontal -= 0.1f;
						if (_horizontal < -1) {
							_horizontal = -1;
						}
					}
					if (hit.transform.gameObject.name == "RightLean") {
						_horizontal += 0.1f;
						if (_horizontal > 1) {
							_horizontal = 1;
						}
					}
				}
			}
		}
		else 
		{
			// With no finger down, both axes snap back to zero at once rather than easing.
			_vertical = 0;
			_horizontal = 0;
		}

		if(_horizontal > 0) 
		{
			CharController.obj.LeanForward ();
		}
		else if (_horizontal < 0) {
			CharController.obj.LeanBackWard ();
		} else {
			CharController.obj.LeanNormal ();
		}

		// Lean is applied as a force on the rider body along the bike's forward axis, up to 1500
		// at full lean.
		bodyforce = 1500f * _horizontal;
		CharBody.AddForce(
			transform.forward * bodyforce
		);

		if(!crashed)
		{
			if(coll_rearWheel.isGrounded || coll_frontWheel.isGrounded)
			{
				// Throttle and brake change velocity directly rather than through motorTorque, and
				// only while a wheel is grounded; the rear wheel colour shows green for throttle
				// and red for brake, and is reset to black earlier each step.
				if(_vertical > 0.0f)
				{
					thisRigidBody.velocity += transform.forward * _vertical *0.55f;
					MRWheelRenderer.material.color = Color.green;
					
					temPos = CoM.localPosition;
					temPos.z = tmpMassShift;
					temPos.y = normalCoM;
					CoM.localPosition = temPos;
					thisRigidBody.centerOfMass = CoM.localPosition;
				}
				else if(_vertical < 0.0f)
				{
					thisRigidBody.velocity += transform.forward * _vertical *0.1f;
					MRWheelRenderer.material.color = Color.red;
					
					temPos = CoM.localPosition;
					temPos.z = tmpMassShift;
					temPos.y = normalCoM;
					CoM.localPosition = temPos;
					thisRigidBody.centerOfMass = CoM.localPosition;
				}
			}
		}

		Vector3 velocityDirection = thisRigidBody.velocity;
		velocityDirection.Normalize();
		Vector3 transformDirection = transform.forward;
		transformDirection.Normalize();
		// Dot product of the normalized velocity and facing: positive while moving forward,
		// negative while rolling backward.
		float dotBalance = velocityDirection.x * transformDirection.x + velocityDirection.y * transformDirection.y + velocityDirection.z * transformDirection.z;
		

		if(coll_rearWheel.isGrounded)
		{
			if(dotBalance > 0.0f)
			{
				// While moving forward on the rear wheel, 5% of velocity is removed every physics
				// step.
				thisRigidBody.velocity -= thisRigidBody.velocity * (0.05f);
			}
			else if(dotBalance < 0.0f)
			{
			}
		}
		else
		{
			// Only when the rear wheel is airborne does input reach motorTorque, at 500 per unit
			// of _vertical.
			coll_rearWheel.motorTorque = _vertical * 500;
		}

		// Speed-dependent steering limit from the curve below: 20 at 0 km/h, 10.5 at 50, 1 at 100.
		tempMaxWheelAngle = wheelbarRestrictCurve.Evaluate(bikeSpeed);

		if(Input.GetKey(KeyCode.R))
		{
			ResetBike();
		}
	}

	public void ResetScene()
	{
		// Notifies MainView before reloading the current scene.
		MainView.mee.EditMode ();
		Application.LoadLevel(Application.loadedLevel);
	}

	public void ResetBike()
	{
		// Holding RightShift also moves the bike to a fixed spawn point before the general reset.
		if (Input.GetKey(KeyCode.RightShift))
		{
			transform.position = new Vector3 (0, 1, -11);
			transform.rotation = Quaternion.Euler (0, 0, 0);
		}
		crashed = false;
		transform.position += new Vector3(0, 0.1f, 0);
		// Keeps only the heading, setting the bike upright after a lift of 0.1 to clear the
		// ground.
		transform.rotation = Quaternion.Euler(0, transform.localEulerAngles.y, 0);
		thisRigidBody.velocity = Vector3.zero;
		thisRigidBody.angularVelocity = Vector3.zero;
		comLocalPos = CoM.localPosition;
		comLocalPos.x = 0.0f;
		comLocalPos.y = normalCoM;
		comLocalPos.z = 0.0f;
		CoM.localPosition = comLocalPos;
		coll_frontWheel.motorTorque = 0.0f;
		coll_frontWheel.brakeTorque = 0.0f;
		coll_rearWheel.motorTorque = 0.0f;
		coll_rearWheel.brakeTorque = 0.0f;
		
		thisRigidBody.centerOfMass = new Vector3(CoM.localPosition.x, CoM.localPosition.y, CoM.localPosition.z);
		Debug.Log("bike got reset");
	}

	/// <summary>
	/// Above MaxEngineRPM it picks the lowest-index gear whose RPM falls below the maximum; below
	/// MinEngineRPM the highest-index gear whose RPM exceeds the minimum. If none qualifies the
	/// gear stays. Example: rear rpm 500, ratios {4,2,1}, max 1500: 2000 fails, 1000 passes, so
	/// gear 1.
	/// </summary>
	void ShiftGears()
	{
		int appropriateGear;

		if(EngineRPM >= MaxEngineRPM)
		{
			appropriateGear = CurrentGear;
			for(int i = 0; i < GearRatio.Length; i++)
			{
				if(coll_rearWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					appropriateGear = i;
					break;
				}
			}
			
			CurrentGear = appropriateGear;
		}

		if(EngineRPM <= MinEngineRPM)
		{
			appropriateGear = CurrentGear;
			
			for(int j = GearRatio.Length-1; j >= 0; j--)
			{
				if(coll_rearWheel.rpm * GearRatio[j] > MinEngineRPM)
				{
					appropriateGear = j;
					break;
				}
			}
			
			CurrentGear = appropriateGear;
		}
	}

	/// <summary>
	/// Expects the visual wheel as the collider's first child and does nothing without one.
	/// </summary>
	void ApplyLocalPositionToVisuals(WheelCollider collider)
	{
		if (collider.transform.childCount == 0) {
			return;
		}
		
		Transform visualWheel = collider.transform.GetChild(0);
		wheelCCenter = collider.transform.TransformPoint(collider.center);
		
		// Casting down over suspension travel plus radius finds the ground; on a hit the wheel
		// sits one radius above it, otherwise it hangs at full suspension extension and the front
		// wheel counts as airborne.
		if (Physics.Raycast (wheelCCenter, -collider.transform.up, out hit, collider.suspensionDistance + collider.radius)) {
			visualWheel.transform.position = hit.point + (collider.transform.up * collider.radius);
			if(collider.name =="coll_front_wheel")
			{
				isFrontWheelInAir = false;
			}
		}
		else {
			visualWheel.transform.position = wheelCCenter - (collider.transform.up * collider.suspensionDistance);
			if(collider.name =="coll_front_wheel")
			{
				isFrontWheelInAir = true;
			}
		}

		Vector3 position = transform.position;
		Quaternion quat = transform.rotation;
		collider.GetWorldPose(out position, out quat);
		// Spins the mesh by rpm/60*360 degrees per second: 120 rpm at a 0.02 s step turns 14.4
		// degrees.
		visualWheel.Rotate(collider.rpm/60*360*Time.deltaTime, 0, 0);
	}

	/// <summary>
	/// Softens the rear spring by 500 per call while above its baseline, so it can end up to 500
	/// below it.
	/// </summary>
	void RearSuspensionRestoration()
	{
		if(coll_rearWheel.suspensionSpring.spring > normalRearSuspSpring)
		{
			JointSpring rearSpring = coll_rearWheel.suspensionSpring;
			rearSpring.spring = rearSpring.spring -= 500f;
			coll_rearWheel.suspensionSpring = rearSpring;
		}
	}
	
	/// <summary>
	/// The first call after forgeBlocked is set drops the front spring to sprWeakness; each call
	/// then stiffens it by 500 until it reaches its baseline.
	/// </summary>
	void FrontSuspensionRestoration(int sprWeakness)
	{
		JointSpring frontSpring;
		if(forgeBlocked)
		{
			frontSpring = coll_frontWheel.suspensionSpring;
			frontSpring.spring = sprWeakness;
			coll_frontWheel.suspensionSpring = frontSpring;
			forgeBlocked = false;
		}
		
		if(coll_frontWheel.suspensionSpring.spring < normalFrontSuspSpring)
		{
			frontSpring = coll_frontWheel.suspensionSpring;
			frontSpring.spring = frontSpring.spring += 500f;
			coll_frontWheel.suspensionSpring = frontSpring;
		}
	}
	 /// <summary>
	 /// Keyframes made this way have flat tangents, so the limit eases rather than falling linearly
	 /// between 0 and 100.
	 /// </summary>
	 AnimationCurve wheelbarRestrictCurve = new AnimationCurve(
		new Keyframe(0, 20),
		new Keyframe(100, 1));


	float Rbikespeed;
	float touchVal;
	
	/// <summary>
	/// Stores a steering value clamped to -1..1.
	/// </summary>
	public void RightRotate(float f)
	{
		touchVal=Mathf.Clamp(f,-1,1);
	}
	
	float AccelateTouch;
	float AccelerationVal;
	/// <summary>
	/// Throttle stays in 0..1; braking is represented by -1.
	/// </summary>
	public void Accelerate(float val)
	{
		AccelateTouch=Mathf.Clamp(val,0,1);
	}

	/// <summary>
	/// The argument is ignored; any call sets full brake.
	/// </summary>
	public void BrakeIt(float val)
	{
		AccelateTouch=-1;
	}
}
