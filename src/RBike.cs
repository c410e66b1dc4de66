/*
 * Drives a 2D physics motorbike carrying a 3D rider. Each physics step turns touches on named UI
 * buttons into ramped vertical and horizontal axes, leans the rider, pushes the hip rigidbody,
 * drives the bike along its back-to-front wheel line while the back wheel is grounded, and sets
 * spin for leaning. Exploid ties the crash path together: ConvertBodyTo3D detaches the wheels and
 * ragdoll and schedules the level-fail notice, then ConvertAnimToPhyChar frees the limbs and sets
 * holded so FixedUpdate ignores input. In multiplayer ConvertBodyTo3D returns at once and
 * ConvertAnimToPhyChar schedules a respawn instead. Booster and extra-force calls change the drive
 * for a while through a coroutine or an Invoke timer.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class RBike : MonoBehaviour {

	/// <summary>
	/// Set in Start, so it points at the most recently started instance.
	/// </summary>
	public static RBike obj;
	Rigidbody2D body;
	public Rigidbody2D frontwheel;
	public Rigidbody2D backwheel;
	public Rigidbody2D charbody;
	public WheelJoint2D backwheeljoint;
	public WheelJoint2D frontwheeljoint;
	public GameObject FSuspension ;
	public GameObject BWheelRod ;
	/// <summary>
	/// Its local position becomes the body's centre of mass in Start.
	/// </summary>
	public Transform COM ;
	[Header("wheel Torque should be negative min -250")]
	public float mf_wheelTorque = -250.0f;
	[Header("This is  extra force on the bike to push the bike body min 1500")]
		public int movingforce = 1000 ;
	public Camera UICamera ;
	/// <summary>
	/// Ramped by touch input and clamped to [-1, 1]. FixedUpdate turns it into spin as angvel =
	/// -_horizontal * 80, so a right lean of 1 gives -80 degrees per second.
	/// </summary>
	public float _horizontal ;
	float _vertical ;
	Vector2 BikeDirection ;
	RaycastHit hit ;
	float angvel ;
	public GameObject AnChar;
	public GameObject PhChar;
	public GameObject bike3d_col ;
	GameObject fullset ;
	/// <summary>
	/// Passed as Mathf.Clamp's min (maxRight) and max (maxLeft), which keeps the joystick's x
	/// between -7 and -5.
	/// </summary>
	float maxRight=-7;
	float maxLeft=-5;
	float wheelradius ;
	/// <summary>
	/// 0 while the rider is attached. It becomes 1 after a single-player crash, and from then on
	/// FixedUpdate returns at once.
	/// </summary>
	public int holded ;
    public bool IsMobile;
    public GameObject LeanJoyStick;
	Vector3 objPos = Vector3.zero; 
	string horizontal_string = "Horizontal";   
	string vertical_string = "Vertical";
	
	RaycastHit2D rayHit_front ;
	RaycastHit2D rayHit_back ;
   public GameObject Hipp;
	public GameObject rightLeg;
	public GameObject leftleg;
	public GameObject righthand;
	public GameObject lefthand;
    public GameObject BikeParent;

    public Vector3 SafePointPos_MultiPlayer;

	GameObject UiControls ;
	[Header("Rigidbody Components Ragdoll")]
	public Rigidbody rgb_hipRagDoll;
	bool isRegenerating = false;
	bool isDead = false;
	bool mb_dismantleBike;
	bool onPress;
	float initXpos;
	float xDeff;
	float offset;
	public Text Speed_txt;
	bool isrotate;
	float mf_reverseTimer;
	float mf_forwardTimer;
	float SpeedofBike;
	int hipPushBack;
	public SkinnedMeshRenderer anim_helmet;
	public SkinnedMeshRenderer ragdoll_helmet;
	public SkinnedMeshRenderer anim_jacket;
	public SkinnedMeshRenderer ragdoll_jacket;
	public SkinnedMeshRenderer anim_pant;
	public SkinnedMeshRenderer ragdoll_pant;
	private bool runOnce = true;
	float forceAdding = 200f;
	bool RaceAtStart = true;

	void Start()
	{
        isDead = false;
        Menu_BikeMaster.goingtoFail = false;

        if (Menu_BikeMaster.IsMultiPlayer)
		{
			SafePointPos_MultiPlayer = transform.position;
		}

        // The control UI is loaded two seconds late; until then, with no UICamera assigned in the
        // inspector, FixedUpdate takes no touch input.
        Invoke("ControlSetup", 2f);
		
		obj = this;
		body = GetComponent< Rigidbody2D> ();
		// The Rigidbody2D centre of mass is local to the body, which is why COM's local position
		// is used.
		body.centerOfMass = new Vector2(COM.localPosition.x,COM.localPosition.y);
		if(SmoothFollowCs.mee)
		SmoothFollowCs.mee.player = this.transform;
		SmoothFollowCs.mee.playerhead = Hipp.transform;

        // Turning the object off and on runs the OnDisable and OnEnable handlers of its
        // components.
        PhChar.SetActive(false);
        PhChar.SetActive(true);

        // This is the collider's local radius. It sets both the start offset and the length of the
        // ground rays in FixedUpdate.
        wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
		
		holded = 0 ;
		// Vector3.one serves as the "no save point" value. Moving the parent carries the whole rig
		// with it.
		if(GameController.savepoint!=Vector3.one)
			transform.parent.position = GameController.savepoint ;
		IsMobile = true ;
		
        if (SoundManager.obj)
		SoundManager.obj.stopBikeSound();	

		// suspension is a struct, so it is edited as a copy and then assigned back; editing it in
		// place would not reach the joint.
		JointSuspension2D backSuspension = backwheeljoint.suspension ;
		backSuspension.angle =100  ;
		backwheeljoint.suspension = backSuspension;
		
		
		JointSuspension2D frontSuspension = frontwheeljoint.suspension ;
		frontSuspension.angle = 125 ;
		frontwheeljoint.suspension = frontSuspension;
	}
	
	void ControlSetup()
	{
         
        UiControls= Instantiate( Resources.Load("UICamera(Controls)")) as GameObject;
		UICamera = UiControls.GetComponent<Camera>(); 
		LeanJoyStick = GameObject.Find ("LeanJoyStick");
	}
	

    /// <summary>
    /// Places the bike 2 units above the stored safe point, keeping its own z, with zero rotation.
    /// It then clears isRegenerating so the next crash can schedule another respawn.
    /// </summary>
    void Regenerate()
    {
		Vector3 respawnPos = SafePointPos_MultiPlayer;
		respawnPos.y += 2f;
		respawnPos.z = transform.position.z;
		transform.position = respawnPos;
		transform.rotation = Quaternion.Euler(Vector3.zero);
		isRegenerating = false;
    }
	public void ConvertAnimToPhyChar()
	{
		if(Menu_BikeMaster.IsMultiPlayer)
        {
			// The flag lets only one Regenerate be pending, however many crashes arrive within the
			// one-second delay.
			if(!isRegenerating)
			{
				isRegenerating = true;
				Invoke("Regenerate", 1f);
			}
			return;
        }
			
		
		RemoveJoints ();

		if(holded == 0){
			holded = 1;

		}
	}

    private void RemoveJoints()
    {
        Debug.Log("Hinge Joints Called");
		// Passes the bike's motion to the ragdoll hip with x tripled. For example, a body velocity
		// of (4, 1) becomes (12, 1, 0).
		rgb_hipRagDoll.velocity = new Vector3(body.velocity.x * 3, body.velocity.y, 0);
        Destroy(rightLeg.GetComponent<HingeJoint>());
        Destroy(leftleg.GetComponent<HingeJoint>());
        Destroy(righthand.GetComponent<HingeJoint>());
        Destroy(lefthand.GetComponent<HingeJoint>());
       
        // Unparenting lets the freed character move independently of the bike.
        PhChar.transform.parent = null;
    }

    public void ClearBikeSet (){
		Destroy( fullset);
		Destroy( bike3d_col);
       Destroy(PhChar);
        Destroy(AnChar);
        // UICamera must exist here, either from the inspector or from ControlSetup having run.
        Destroy(UICamera.gameObject);
    }

    public void HideControls()
    {
        // UiControls is set only by ControlSetup, so this needs the two-second setup to have
        // finished.
        UiControls.SetActive(false);
      
    }
	

	/// <summary>
	/// val is the level-fail delay for normal levels only. LevelEditor and LEVEL_USERS always use
	/// 0.5 seconds.
	/// </summary>
	public void ConvertBodyTo3D( float val = .5f){

		if(Menu_BikeMaster.IsMultiPlayer)

			return ;
		Menu_BikeMaster.goingtoFail = true;
		SmoothFollowCs.mee.Islongview2 = false;

		DismantleBody ();
        if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")

        {
            Debug.Log("notify lfail to GameCOntroller");
            Invoke("NotifyLevelFail", val);
        }
        else
        {
            Invoke("NotifyLevelFail", 0.5f);
        }

		if(SoundManager.obj&&!GameController.isLevelCompleted)
        {
            // isDead makes the crash sound play once per life, even if several crash calls arrive.
            if (isDead == false)
            {
                isDead = true;
                SoundManager.obj.PlaySource2Clip(1, 0.0f);
            }
            
        }
	}


    private void DismantleBody()
    {
        frontwheeljoint.enabled = false;
        backwheeljoint.enabled = false;

        // Moves the hip's grandparent to the scene root, then kicks it with 10000 * (0.25, 0.25,
        // 0) = (2500, 2500, 0).
        rgb_hipRagDoll.gameObject.transform.parent.gameObject.transform.parent = null;
		rgb_hipRagDoll.AddForce( 10000 * new Vector3(0.25f,0.25f,0) );
        frontwheel.gameObject.transform.parent = null;
        backwheel.gameObject.transform.parent = null;

		// Arms a one-time push in OnCollisionEnter2D on the next 2D contact.
		mb_dismantleBike = true;
	}

	void OnCollisionEnter2D(Collision2D _enterCol)
	{
		if(mb_dismantleBike)
		{
			Vector2 controlPos = transform.position;
			// The vector runs from the bike to the first contact point. Negating it pushes the
			// bike away from what it hit with a force of 100, and the flag is then cleared.
			Vector2 dir = _enterCol.contacts[0].point - controlPos;
			dir = -dir.normalized;
			GetComponent<Rigidbody2D>().AddForce(dir * 100.0f);
			mb_dismantleBike = false;
		}
	}

	void  NotifyLevelFail(){
        Debug.Log("Notifying level fail.. in Rbike "+Application.loadedLevelName);
        StaticVariables_m.sv_stopCam = true;

        if(Application.loadedLevelName!="LevelEditor"&&Application.loadedLevelName!="LEVEL_USERS")
		{
			// Normal levels report the fail to GameController, while the editor and user levels
			// report it to LevelEditorController.
			GameController.NotifyLevelFail ();
		}
		else{
			LevelEditorController.NotifyLevelFail();
		}
	}





	public void Exploid(){
        Debug.LogError("Explod---");
		// Bikes tagged Opponent ignore explosions.
		if (this.transform.tag=="Opponent")
        {
            return;
        }

       Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>??????..Exploid");
		// The order matters in multiplayer: ConvertBodyTo3D returns at once, and only
		// ConvertAnimToPhyChar acts, scheduling the respawn.
		ConvertBodyTo3D (.5f);
		ConvertAnimToPhyChar ();
    }




	void FixedUpdate()
    {
    	if (BikeUpgrade.IsGamePaused)
			return;

		if (holded==1)return ;

        #region All User inPut For Botton

        // Each touch casts a 3D ray from the UI camera, and buttons are recognised by the hit
        // object's name. Each touching finger adds 0.1 per step, so one finger reaches full input
        // in 10 steps, and two fingers on one button ramp twice as fast.
        if (Input.touchCount > 0 && UICamera)
        {
			foreach( Touch touch in Input.touches)
			{
				Ray ray = UICamera.ScreenPointToRay (touch.position) ;   
				if( Physics.Raycast(ray,out hit))
				{
							
					if (hit.transform.gameObject.name == "ForwardInput")
					{
						_vertical +=0.1f;
						if(_vertical>1)
							_vertical = 1 ;
					}
					
					if (hit.transform.gameObject.name == "BackwardInput")
					{
						_vertical -=0.1f;
						if(_vertical<-1)
							_vertical = -1 ;
					}
					
					if (hit.transform.gameObject.name == "LeftLean")
					{
						_horizontal -=0.1f;
						if(_horizontal<-1)
							_horizontal = -1 ;
					}
					
					if (hit.transform.gameObject.name == "RightLean")
					{
						_horizontal +=0.1f;
						if(_horizontal>1)
							_horizontal = 1 ;
					}
					// Records the press and the pointer's x as the drag start that
					// JoyStickFunction measures from.
					if (hit.transform.gameObject.name == "LeanJoyStick")
					{
						// it is code to use mobile leaning
						if(_horizontal>1)
							_horizontal = 1 ;
							onPress = true ;
							initXpos = Input.mousePosition.x;
					}
				}
			}
        }
        else
        {
            // Only releasing all touches (or touching before the controls exist) resets the axes;
            // lifting one finger while another is down leaves the axes at their last values.
            _vertical = 0.0f;
            _horizontal = 0.0f;
            onPress = false;
        }
        #endregion

        #region All User input for Charactrs Lean
        if (_horizontal > 0)
        {
            if (CharController.obj)
                CharController.obj.LeanForward();
        }
        else if (_horizontal < 0)
        {
            if (CharController.obj)
                CharController.obj.LeanBackWard();
        }

        else
        {

            // localEulerAngles.z lies in [0, 360). Tilts between 45 and 90 degrees lean the rider
            // forward, tilts between 270 and 315 lean back, and every other angle, including
            // exactly 45 or 90, gives the normal pose.
            if (body.transform.localEulerAngles.z > 45 && body.transform.localEulerAngles.z < 90)
            {
                if (CharController.obj)
                    CharController.obj.LeanForward();
            }
            else if (body.transform.localEulerAngles.z > 270 && body.transform.localEulerAngles.z < 315)
            {
                if (CharController.obj)
                    CharController.obj.LeanBackWard();
            }

            else if (body.transform.localEulerAngles.z > 10 && body.transform.localEulerAngles.z < 45)
            {
                if (CharController.obj)
                    CharController.obj.LeanNormal();
            }
            else if (body.transform.localEulerAngles.z <= 360 && body.transform.localEulerAngles.z > 355)
            {
                if (CharController.obj)
                    CharController.obj.LeanNormal();
            }
            else
            {
                if (CharController.obj)
                    CharController.obj.LeanNormal();
            }
        }
        #endregion

        #region Character Stable in Ride ....Main Function

        // && binds tighter than ||, so this means moving right at 0.5 or more, or throttling with
        // no lean. Random.Range with ints excludes 400, so the hip is pushed back by 100 to 399
        // and up by 400.
        if (body.velocity.x >= 0.5f || _vertical > 0 && _horizontal == 0)
        {

            if (CharController.obj)
                CharController.obj.RidePose();
            hipPushBack = UnityEngine.Random.Range(100, 400);
            Hipp.GetComponent<Rigidbody>().AddForce(-1 * hipPushBack, 400, 0);
        }
        else if (_vertical == 0)
        {
            Hipp.GetComponent<Rigidbody>().AddForce(10, 50, 0);
            runOnce =true;
            SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
        }

        else if (_vertical <= 0)
        {
            SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
        }
        // Below an x speed of 2 the long camera views are turned off, whatever the input.
        if (body.velocity.x <= 2f)
        {
            SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
        }
        #endregion
     
        // Each ray starts wheelradius + 0.01 below the wheel centre along the bike's down axis and
        // runs the same length further. With a radius of 0.5 it checks for ground between 0.51 and
        // 1.02 below the centre.
        Vector2 nextFrontWheelPos = frontwheel.transform.position - base.transform.up * (wheelradius + 0.01f);
        Vector2 nextBackWheelPos = backwheel.transform.position - base.transform.up * (wheelradius + 0.01f);

        rayHit_front = Physics2D.Raycast(nextFrontWheelPos, -transform.up ,wheelradius + 0.01f );
        rayHit_back = Physics2D.Raycast(nextBackWheelPos, -transform.up ,wheelradius + 0.01f);

		// Unit vector from the back wheel to the front wheel. It is the direction for all drive
		// and boost forces.
		BikeDirection = frontwheel.position - backwheel.position;
		BikeDirection.Normalize();

        angvel = -_horizontal * 80;
        // Drive applies only with the back wheel grounded, no boost running, and no right lean
        // (angvel >= 0). At full throttle with movingforce 1000 the total forward push is 800 here
        // plus 1000 from ApplyTorqueBike, 1800 in all.
        if (rayHit_back.collider != null && Isbooster == false && angvel >= 0)
		{
            if (_vertical > 0){
                body.AddForce(_vertical * BikeDirection * ( movingforce * 0.8f));
            }
			else if (_vertical < 0)
            {
                // Braking while rolling forward faster than 0.5 halves x velocity every step and
                // sets a fixed spin of -150.
                Vector2 velocity = body.velocity;
                if (velocity.x > 0.5f)
                {
                    velocity.x = velocity.x * 0.5f;
                    body.velocity = velocity;
                    body.angularVelocity = -150.0f;
                }
                body.AddForce(_vertical * BikeDirection * (movingforce * 0.1f));
            }
            ApplyTorqueBike(movingforce);
        }

        // A left lean (positive angvel) always sets the spin. A right lean sets it only when the
        // front wheel is airborne, or when the back wheel is down and x speed is at most 0.2.
        if (angvel != 0)
        {
            if (angvel > 0)
            {
                body.angularVelocity = angvel;
            }
            else
            {
                if (rayHit_front.collider == null)
                {
                	body.angularVelocity = angvel;
				}
				if (rayHit_back.collider != null){
					if(body.velocity.x <= 0.2)
					{
						body.angularVelocity = angvel;
					}
					if(_vertical<0)
					{
						if (rayHit_front.collider != null)
						{
							// Zero torque adds nothing. The braking comes from enabling the joint
							// motors, using whatever motor settings the joints already have.
							backwheel.AddTorque (0);
							frontwheel.AddTorque (0);
							backwheeljoint.useMotor = true;
							frontwheeljoint.useMotor = true;
						}
					}
					else
					{
						backwheeljoint.useMotor = false;
						frontwheeljoint.useMotor = false;
						// With mf_wheelTorque -250 and full throttle, the front wheel gets -250, a
						// clockwise torque.
						frontwheel.AddTorque( mf_wheelTorque*_vertical);
					}
                }
                else
				{
					if(rayHit_back.collider == null){
						if(body.velocity.x <= 0.2)
							{
							body.angularVelocity=angvel;
							}
						}

					}

			}
		}
        // Coasting on the ground while tilted within (330, 360) or (0, 90) degrees loses 2% of
        // velocity each step.
        if (rayHit_back.collider && _vertical == 0)
        {
            if (body.transform.localEulerAngles.z < 360 && body.transform.localEulerAngles.z > 330 || body.transform.localEulerAngles.z > 0 && body.transform.localEulerAngles.z < 90)
            {
                body.velocity *= 0.98f;
            }

        }

		// This runs after the lean block every step, so its motor flags and back-wheel torque
		// decide the final state for the step.
		if (_vertical < 0)
		{
		    if (rayHit_back.collider != null)
		    {
		       
					backwheel.AddTorque (0);
					frontwheel.AddTorque (0);
					backwheeljoint.useMotor = true;
					frontwheeljoint.useMotor = true;
		    }
		}
		else
		{
			
			backwheeljoint.useMotor = false;
			frontwheeljoint.useMotor = false;
			
			backwheel.AddTorque (mf_wheelTorque*_vertical);
		}

        FSuspension.transform.position = frontwheel.transform.position;
        // Points the rod at the back wheel: Atan2 of the offset gives the angle in radians, so an
        // offset of (-1, -1) gives -135 degrees.
        Vector3 BjointDir = backwheel.transform.position - BWheelRod.transform.position;
        Vector3 eulerAngle = BWheelRod.transform.eulerAngles;

        float rot_z = Mathf.Atan2(BjointDir.y, BjointDir.x);
        eulerAngle.z = rot_z * Mathf.Rad2Deg;
        BWheelRod.transform.eulerAngles = eulerAngle;

        // Caps rightward speed at 17 and keeps the vertical speed.
        if (body.velocity.x >= 17f)
        {
            body.velocity = new Vector3(17.0f, body.velocity.y,0);
        }
    }

	void removeForce()
	{
		forceAdding = 0;
	}


    public void SetBoosterForce()
    {
        if (Isbooster == false)
        {
            StartCoroutine(AddBForce());
        }

    }



    /// <summary>
    /// Adds _vertical * force along BikeDirection only for throttle (or none) and x speed between
    /// -15 and 18.
    /// </summary>
    public void ApplyTorqueBike(int force )
	{	
		if(body.velocity.x <= 18)
		{
			
			if (body.velocity.x >= -15 &&  _vertical>=0)
			{
				body.AddForce(_vertical * BikeDirection * force);
			}

		}
	}


	void afterdelay()
	{  
			frontwheel.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
	}  
	
	public float BoostSpeed =50000 ;
	bool Isbooster = false;
    /// <summary>
    /// Runs 100 iterations, 0.02 seconds apart (two seconds), adding BoostSpeed force only while the
    /// back wheel touches ground; Isbooster blocks a second boost and normal drive until the loop ends.
    /// </summary>
    IEnumerator AddBForce()
    {
       
        for (int i = 0; i < 100; i++)
        {
            if (rayHit_back.collider != null)
            {
                body.AddForce(BikeDirection * BoostSpeed);
                Isbooster = true; 
            }
            yield return new WaitForSeconds(0.02f);
        }
        Isbooster = false;
       
      
      
    }
    /// <summary>
    /// Callers start this with StartCoroutine. For 100 iterations, 0.01 seconds apart, it pushes up
    /// by 12000 and forward by 2000 whenever the back wheel is grounded.
    /// </summary>
    public IEnumerator Addangularforce()
    {
	
        for (int i = 0; i <100; i++)
        {
            
            if (rayHit_back.collider != null)
            {
                
                body.AddForce(this.transform.up * 12000);
                body.AddForce(BikeDirection * 2000);
               
           
            }
				yield return new WaitForSeconds(0.01f);
		}
    }


	/// <summary>
	/// Half the pointer's drag in pixels, clamped to [-1, 1] and multiplied by 10, becomes the
	/// lean. For example, a drag of 1 pixel gives an offset of 0.5, which gives 5 and is clamped to
	/// 1. After release the offset halves on each call.
	/// </summary>
	private void JoyStickFunction()
	{
		if(JoyStickTest.joystickActivated == true){
			if(onPress == true)
			{
				xDeff =  Input.mousePosition.x - initXpos;
				offset = xDeff * 0.5f;
			}
			else
			{
				offset = offset*0.5f;	
			}
			
			// Control Panel bar move
			offset = Mathf.Clamp(offset, -1.0f, 1.0f);
			_horizontal = offset*10;
			
			if(_horizontal <-1)
			{
				_horizontal = -1;
			}
			
			else if(_horizontal >1)
			{
				_horizontal = 1;
			}
			
			LeanJoyStick.transform.position = new Vector3(offset+LeanJoyStick.transform.position.x , LeanJoyStick.transform.position.y , LeanJoyStick.transform.position.z);
			
			objPos = LeanJoyStick.transform.position; 
			// After moving by offset, the stick is clamped to x between -7 and -5. When released,
			// it eases toward -6 at a rate of 10 * deltaTime.
			objPos.x  =  Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight, maxLeft);   
			LeanJoyStick.transform.position = objPos; 
			
			if(onPress == false)
			{       
				if (LeanJoyStick.transform.position.x >= maxRight || LeanJoyStick.transform.position.x <= maxLeft)
				{                        
					LeanJoyStick.transform.position = Vector3.Lerp(LeanJoyStick.transform.position, new Vector3(-6 ,LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z), 10*Time.deltaTime);
			}
			}
		}
	}



	/// <summary>
	/// The new force lasts delay seconds. ResetForce then sets it to 1500.
	/// </summary>
	public void AddExtraForce(int totalforce , float delay)
	{
		movingforce = totalforce;
		Invoke("ResetForce" , delay);
	}
	
	private void ResetForce(){
		movingforce = 1500;
	}

    /// <summary>
    /// Both the animated and the ragdoll renderers get the texture, so the rider looks the same
    /// after a crash. Reading .material gives each renderer its own material instance.
    /// </summary>
    public void SetHelmetTexture(Texture txtr) {

		anim_helmet.material.mainTexture = txtr;
        ragdoll_helmet.material.mainTexture = txtr;
        
	}
    public void SetCharJacketTexture(Texture txtr) {

        anim_jacket.material.mainTexture = txtr;
        ragdoll_jacket.material.mainTexture = txtr;
        
    }
    public void SetCharPantTexture(Texture txtr) {
		anim_pant.material.mainTexture = txtr;
        ragdoll_pant.material.mainTexture = txtr;
        
    }
}
