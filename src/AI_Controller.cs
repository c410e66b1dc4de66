/*
 * Drives a 2D physics bike with a 3D ragdoll rider. Each FixedUpdate holds _vertical at 1 and
 * reads _horizontal, which JoyStickFunction sets from a mouse drag. It then picks a rider lean
 * from that input or from the bike's tilt, raycasts under both wheels, and pushes the body, spins
 * it or torques the back wheel only where ground contact allows. A crash runs ConvertBodyTo3D,
 * which dismantles the bike and schedules NotifyLevelFail, and ConvertAnimToPhyChar, which frees
 * the ragdoll limbs and stops steering. In multiplayer both of these instead schedule a respawn
 * above SafePointPos_MultiPlayer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Attach AI_Controller with "Bike" Rigidbody2D 
/// </summary>
public class AI_Controller : MonoBehaviour
{
    /// <summary>
    /// Set in Start to the most recently started instance, giving static access to this bike
    /// controller.
    /// </summary>
    public static AI_Controller obj;
	private Rigidbody2D body;
	public Rigidbody2D frontwheel;	//front wheel transform of bike
	public Rigidbody2D backwheel;	//back wheel transform of bike
    public Rigidbody2D charbody;
	public WheelJoint2D backwheeljoint;	//back wheel Joint of bike
	public WheelJoint2D frontwheeljoint;	//front wheel joint of bike
    public GameObject FSuspension;
    public GameObject BWheelRod;
    public Transform COM;
    public Camera UICamera;
    /// <summary>
    /// Lean input in the range -1 to 1, as JoyStickFunction writes it; FixedUpdate turns it into
    /// angvel, so 1 gives -80 (clockwise) and -1 gives 80.
    /// </summary>
    public float _horizontal;
    float _vertical;
    /// <summary>
    /// Multiplied by _vertical, which is 1 while driving, and applied to the back wheel each step;
    /// a negative torque spins the wheel clockwise, which rolls the bike toward +x.
    /// </summary>
    [Header("wheel Torque should be negative min -250")]
    public float mf_wheelTorque = -250;     // _vertical torque to be applied to wheel

    /// <summary>
    /// Unit vector from the back wheel to the front wheel, recomputed each step; every drive and
    /// boost force pushes along it.
    /// </summary>
    Vector2 BikeDirection;
    [Header("This is  extra force on the bike to push the bike body min 1500")]
    public int movingforce = 1000;
    RaycastHit hit;
    float angvel;
    
    public GameObject AnChar;
    public GameObject PhChar;
    public GameObject bike3d_col;
    GameObject fullset;

    /// <summary>
    /// Front wheel collider radius, read once in Start; it sets both the start offset and the
    /// length of the ground rays.
    /// </summary>
    float wheelradius;
    /// <summary>
    /// 0 while the player controls the bike; ConvertAnimToPhyChar sets it to 1, after which
    /// FixedUpdate returns at once.
    /// </summary>
    public int holded;

    #region NEW
    public bool IsMobile;
    public GameObject LeanJoyStick;
    /// <summary>
    /// Ground hits under each wheel from the latest FixedUpdate; the boost coroutines also read
    /// rayHit_back to decide whether to push.
    /// </summary>
    RaycastHit2D rayHit_front;
    RaycastHit2D rayHit_back;
    #endregion

    public GameObject Hipp;
    public GameObject rightLeg;
    public GameObject leftleg, righthand, lefthand, BikeParent;
    
    /// <summary>
    /// Taken from the bike's position in Start in multiplayer; Regenerate respawns 2 units above
    /// it.
    /// </summary>
    public Vector3 SafePointPos_MultiPlayer; // reset point in multiplayer...
    GameObject UiControls;
    #region Ragdoll to Skin Character

    [Header("Rigidbody Components Ragdoll")]
    public Rigidbody rgb_hipRagDoll;
    #endregion
    /// <summary>
    /// isRegenerating keeps a multiplayer respawn from being scheduled twice, isDead limits the
    /// crash sound to one play, and mb_dismantleBike arms the single bounce in OnCollisionEnter2D.
    /// </summary>
    bool isRegenerating,
        isDead,
        mb_dismantleBike;
    int hipPushBack;
    void Start()
    {
        isDead = false;
        // Static flag that ConvertBodyTo3D sets, so it is cleared here for the new ride.
        Menu_BikeMaster.goingtoFail = false;
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            SafePointPos_MultiPlayer = transform.position;
        }
        obj = this;

        body = GetComponent<Rigidbody2D>();
        // Moves the body's centre of mass to the COM child's local position, which changes how
        // forces pitch the bike.
        body.centerOfMass = new Vector2(COM.localPosition.x, COM.localPosition.y);
        // Turning PhChar off and on again reruns its OnDisable and OnEnable handlers.
        PhChar.SetActive(false);
        PhChar.SetActive(true);
        wheelradius = frontwheel.transform.GetComponent<CircleCollider2D>().radius;
        holded = 0;

        // Vector3.one means no checkpoint is stored; any other savepoint moves this object's
        // parent, and the whole rig with it, to that point.
        if (GameController.savepoint != Vector3.one)
        {
            transform.parent.position = GameController.savepoint;
        }
        IsMobile = true;
        // JointSuspension2D is a struct, so each suspension is copied, edited and assigned back to
        // its joint; back is set to 100 and front to 125 degrees.
        JointSuspension2D backSuspension = backwheeljoint.suspension;
        backSuspension.angle = 100.0f;
        backwheeljoint.suspension = backSuspension;
        JointSuspension2D frontSuspension = frontwheeljoint.suspension;
        frontSuspension.angle = 125.0f;
        frontwheeljoint.suspension = frontSuspension;
    }
    void Regenerate()
    {
        // The respawn point is lifted 2 units and rotation reset to upright; clearing
        // isRegenerating lets the next crash schedule another respawn.
        Vector3 respawnPos = SafePointPos_MultiPlayer;
        respawnPos.y += 2.0f;
        transform.position = respawnPos;
        transform.rotation = Quaternion.Euler(Vector3.zero);
        isRegenerating = false;
    }
    // CHANGING CHARACTER
    /// <summary>
    /// ConvertAnimToPhyChar
    /// </summary>
    /// 
    public void ConvertAnimToPhyChar()
    {
        // In multiplayer a crash only schedules one respawn, a second later, and the ragdoll limbs
        // stay jointed.
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            if (!isRegenerating)
            {
                isRegenerating = true;
                Invoke("Regenerate", 1.0f);
            }
            return;
        }
        // In single player the limbs are freed and holded becomes 1, which stops all FixedUpdate
        // driving.
        RemoveJoints();
        if (holded == 0)
            holded = 1;
	}
    void RemoveJoints()
    {
        Debug.Log("Hinge Joints Called");
        // The hip takes the bike's velocity with x tripled, so a bike moving at (5, 2) gives the
        // hip (15, 2, 0) and flings the rider forward.
        rgb_hipRagDoll.velocity = new Vector3(body.velocity.x * 3, body.velocity.y, 0.0f);

        Destroy(rightLeg.GetComponent<HingeJoint>());
        Destroy(leftleg.GetComponent<HingeJoint>());
        Destroy(righthand.GetComponent<HingeJoint>());
        Destroy(lefthand.GetComponent<HingeJoint>());
        // Unparenting PhChar lets the ragdoll move apart from the bike's transform.
        PhChar.transform.parent = null;
    }
    /// <summary>
    ///  CHANGING CHARACTER
    /// </summary>
    /// 
    public void ClearBikeSet()
    {
        Destroy(fullset);
        Destroy(bike3d_col);
        Destroy(PhChar);
        Destroy(AnChar);
        Destroy(UICamera.gameObject);
    }
    public void HideControls()
    {
        UICamera.gameObject.SetActive(false);
    }
    /// <summary>
    /// val is the delay before NotifyLevelFail in normal levels; the level editor and user levels
    /// always wait 0.5 s.
    /// </summary>
    public void ConvertBodyTo3D(float val = 0.5f)// CHECK LEVEL FAIL 
    {
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            return;
        }
        Menu_BikeMaster.goingtoFail = true;
        SmoothFollowCs.mee.Islongview2 = false;
        DismantleBody();

		if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            Debug.Log("notify lfail to GameCOntroller");
            Invoke("NotifyLevelFail", val);
        }
        else
            Invoke("NotifyLevelFail", 0.5f);
        // isDead limits the crash sound to one play per life, and none plays once the level is
        // completed.
        if(SoundManager.obj && !GameController.isLevelCompleted && !isDead)
        {
            isDead = true;
            SoundManager.obj.PlaySource2Clip(1, 0.0f);
        }

    }
    void DismantleBody()
    {
        frontwheeljoint.enabled = false;
        backwheeljoint.enabled = false;
        // Detaches the object two levels above the hip, then pushes the hip with (2500, 2500, 0)
        // so the rider is thrown up and forward.
        rgb_hipRagDoll.gameObject.transform.parent.gameObject.transform.parent = null;
        rgb_hipRagDoll.AddForce(new Vector3(0.25f, 0.25f, 0) * 10000);
        // With both wheel joints disabled, unparenting lets each wheel roll away on its own.
        frontwheel.gameObject.transform.parent = null;
        backwheel.gameObject.transform.parent = null;
        mb_dismantleBike = true;
    }
    void OnCollisionEnter2D(Collision2D _enterCol)
    {
        if (mb_dismantleBike)
        {
            Vector2 _centerPos = (Vector2)transform.position;
            // Example: contact at (3, 1) with the centre at (0, 1) gives (3, 0), which reversed
            // and normalised is (-1, 0), a force of (-100, 0) away from what was hit; clearing the
            // flag limits this to the first collision after dismantling.
            Vector2 _dir = _enterCol.contacts[0].point - _centerPos;
            _dir = -_dir.normalized;
            GetComponent<Rigidbody2D>().AddForce(_dir * 100f);
            mb_dismantleBike = false;
        }
    }
    void NotifyLevelFail()
    {
        Debug.Log("Notifying level fail.. in Rbike " + Application.loadedLevelName);
        StaticVariables_m.sv_stopCam = true;
		// Level editor and user levels report the fail to LevelEditorController; all other levels
		// report it to GameController.
		if (Application.loadedLevelName != "LevelEditor" && Application.loadedLevelName != "LEVEL_USERS")
        {
            GameController.NotifyLevelFail();
        }
        else
        {
            LevelEditorController.NotifyLevelFail();
		}
	}
public void Exploid(){
		Debug.LogError("Explod---");
		// Bikes tagged Opponent ignore explosions.
		if (transform.tag == "Opponent")
			return;
		Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>??????..Exploid");
		ConvertBodyTo3D (0.5f);
        ConvertAnimToPhyChar();
        if (Menu_BikeMaster.IsMultiPlayer)
        {
            return;
        }
	}

    // Fixed Update
    /// <summary>
    /// All physics logic go here
    /// </summary>
    /// 

    private void FixedUpdate()
    {
        if (BikeUpgrade.IsGamePaused)
            return;

        if (holded == 1)
            return;

        #region Mobile_Part

        // Throttle is held at 1 every physics step, so forward drive never stops while control is
        // active.
        _vertical = 1;
        
        // Releasing the mouse ends a joystick drag, after which JoyStickFunction lets the offset
        // decay.
        if (Input.GetMouseButtonUp(0))
        {
            onPress = false;
        }

        // Explicit lean input comes first. Otherwise tilt picks the pose: localEulerAngles.z runs
        // 0 to 360, so 45 to 90 (nose up) leans forward, 270 to 315 (nose down) leans back, and
        // every other angle leans normal.
        if (_horizontal > 0)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanForward();
            }
        }

        else if (_horizontal < 0)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanBackWard();
            }
      }
        else if (body.transform.localEulerAngles.z > 45 && body.transform.localEulerAngles.z < 90)
          {
            if (CharController.obj)
              {
                  CharController.obj.LeanForward();
              }
          }
        else if (body.transform.localEulerAngles.z > 270&& body.transform.localEulerAngles.z < 315)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanBackWard();
            }
        }
        else if (body.transform.localEulerAngles.z > 10 && body.transform.localEulerAngles.z < 45)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanNormal();
            }
        }
        else if (body.transform.localEulerAngles.z <= 360 && body.transform.localEulerAngles.z > 355)
        {
            if (CharController.obj)
            {
                CharController.obj.LeanNormal();
            }
        }
        else
          {
            if (CharController.obj)
            {
                CharController.obj.LeanNormal();
            }
        }

        // Ride pose applies when moving forward at 0.5 or more, or when throttling without lean;
        // the hip then gets a random backward push of 100 to 399 (the integer Range excludes 400)
        // plus 400 up each step.
        if (body.velocity.x >= 0.5f || (_vertical > 0 && _horizontal == 0))
        {
            if (CharController.obj)
            {
                CharController.obj.RidePose();
            }

            hipPushBack = UnityEngine.Random.Range(100, 400);
            Hipp.GetComponent<Rigidbody>().AddForce(-1 * hipPushBack, 400, 0);
        }
        else if (_vertical == 0)
        {
            Hipp.GetComponent<Rigidbody>().AddForce(10, 50, 0);

            runOnce = true;
            SmoothFollowCs.mee.Islongview =
                 SmoothFollowCs.mee.Islongview2 =
                SmoothFollowCs.mee.Islongview3 = false;
        }
        else if (_vertical <= 0)
        {
            SmoothFollowCs.mee.Islongview =
                 SmoothFollowCs.mee.Islongview2 =
                SmoothFollowCs.mee.Islongview3 = false;

        }
        // At x speeds of 2 or less, all three long camera views are switched off.
        if (body.velocity.x <= 2)
        {
            SmoothFollowCs.mee.Islongview = SmoothFollowCs.mee.Islongview2 = SmoothFollowCs.mee.Islongview3 = false;
        }
        #endregion

        #region Raycast

        // Each ray starts wheelradius + 0.01 below its wheel centre along the bike's down and
        // reaches the same distance further; with radius 0.5 it covers 0.51 to 1.02 below the
        // centre, so a hit means ground within 0.52 of the tyre.
        Vector2 nextFrontWheelPos = frontwheel.transform.position - transform.up * (wheelradius + 0.01f);
        Vector2 nextBackWheelPos = backwheel.transform.position - transform.up * (wheelradius + 0.01f);
        rayHit_front = Physics2D.Raycast(nextFrontWheelPos, -transform.up, wheelradius + 0.01f);
        rayHit_back = Physics2D.Raycast(nextBackWheelPos, -transform.up, wheelradius + 0.01f);

        #endregion


            BikeDirection = new Vector2(frontwheel.position.x - backwheel.position.x, frontwheel.position.y - backwheel.position.y);
            BikeDirection.Normalize();
        // Turns lean input into an angular velocity in degrees per second: _horizontal 1 gives -80
        // and -1 gives 80.
        angvel = -_horizontal * 80;
            // Drive force applies only when the back wheel is grounded, no boost is running and
            // the bike is not leaning forward; with movingforce 1000 it adds 800 here and 1000
            // through ApplyTorqueBike.
            if (rayHit_back.collider != null && !Isbooster && angvel >= 0)
            {

                if (_vertical > 0)
                {
                    body.AddForce(_vertical * BikeDirection * (movingforce * 0.8f));

                }
                else if (_vertical < 0)
                {
                    Vector2 velocity = body.velocity;
                    if (velocity.x > 0.5f)
                    {
                        velocity.x = velocity.x * 0.5f;
                        body.velocity = velocity;
                        body.angularVelocity = -150;
                    }
                    body.AddForce(_vertical * BikeDirection * (movingforce * 0.1f));

                }
                ApplyTorqueBike(movingforce); //Direction
            }

            // Leaning back always sets the spin directly. Leaning forward sets it only when the
            // front wheel is airborne or x speed is at most 0.2, so a grounded front wheel at
            // speed is not pushed further onto its nose.
            if (angvel != 0)
            {
                if (angvel > 0.0f)
                {
                    body.angularVelocity = angvel;
                }
                else
                {
                    if (rayHit_front.collider == null)
                    {
                        body.angularVelocity = angvel;
                    }
                    
                    if (rayHit_back.collider != null)
                    {
                        if (body.velocity.x <= 0.2)
                        {
                            body.angularVelocity = angvel;
                        }
                        if (_vertical < 0)
                        {
                            if (rayHit_front.collider != null)
                            {
                                backwheel.AddTorque(0.0f);
                                frontwheel.AddTorque(0.0f);
                                backwheeljoint.useMotor = true;
                                frontwheeljoint.useMotor = true;
                            }
                        }
                        else
                        {
                            backwheeljoint.useMotor = false;
                            frontwheeljoint.useMotor = false;
                            frontwheel.AddTorque(mf_wheelTorque * _vertical);
                        }
                    }
                    else if (rayHit_back.collider == null)
                    {
                        if (body.velocity.x <= 0.2)
                        {
                            body.angularVelocity = angvel;
                        }
                    }
                }
            }
          
            // While coasting with the back wheel grounded and tilt between 330 and 360 or between
            // 0 and 90, velocity drops 2 percent per step.
            if (rayHit_back.collider && _vertical == 0)
            {
                if (((transform.localEulerAngles.z < 360) && (transform.localEulerAngles.z > 330)) || ((transform.localEulerAngles.z > 0) && (transform.localEulerAngles.z < 90)))
                {
                    body.velocity = body.velocity * 0.98f;
                }
            }

            // With non-negative throttle the joint motors are released and wheel torque goes to
            // the back wheel; negative throttle with the back wheel grounded engages both motors
            // instead.
            if (_vertical < 0)
            {
                if (rayHit_back.collider != null)
                {
                    backwheel.AddTorque(0.0f);
                    frontwheel.AddTorque(0.0f);
                    backwheeljoint.useMotor = true;
                    frontwheeljoint.useMotor = true;
                }
            }
            else
            {
                backwheeljoint.useMotor = false;
                frontwheeljoint.useMotor = false;
                backwheel.AddTorque(mf_wheelTorque * _vertical);
            }

            // Visual parts only: the front suspension follows its wheel, and the rod is turned to
            // point at the back wheel, so a diff of (-1, -1) gives atan2 -135 degrees.
            FSuspension.transform.position = frontwheel.transform.position;
            Vector3 diff = backwheel.transform.position - BWheelRod.transform.position;
            Vector3 eulerAngle = BWheelRod.transform.eulerAngles;
            float z = Mathf.Atan2(diff.y, diff.x);

            eulerAngle.z = z * Mathf.Rad2Deg;

            BWheelRod.transform.eulerAngles = eulerAngle;
            // Limit velocity...
            if (body.velocity.x >= 17)
            {
                // Caps forward x speed at 17 and keeps y.
                body.velocity = new Vector3(17, body.velocity.y, 0);
            }
	}
    void removeForce()
    {
        forceAdding = 0;
    }
    /// <summary>
    /// Ignored while a boost is already running.
    /// </summary>
    public void SetBoosterForce()
    {
        if(!Isbooster)
        StartCoroutine(AddBForce());
    }
    /// <summary>
    /// Pushes only while x speed is between -15 and 18 and throttle is not negative.
    /// </summary>
    public void ApplyTorqueBike( int force)
    {
        if (body.velocity.x <= 18)
        {
            if (body.velocity.x >= -15 && _vertical >= 0)
            {
                body.AddForce(_vertical * BikeDirection * force);
            }
        }
    }

    void afterdelay()
    {
        frontwheel.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
    }
    IEnumerator AddBForce()
    {
        // BoostSpeed sets the force; the boost lasts 100 steps 0.02 s apart, two seconds.
        for (int i = 0; i < 100; i++)
        {
            if (rayHit_back.collider != null)
            {
                // Pushes only while the back wheel is grounded, and Isbooster stops the normal
                // drive force in FixedUpdate until the loop ends.
                body.AddForce(BikeDirection * BoostSpeed);
                Isbooster = true;
            }
            yield return new WaitForSeconds(0.02f);
        }
        Isbooster = false;
    }
    /// <summary>
    /// 100 steps 0.01 s apart; each step with the back wheel grounded pushes 12000 along the bike's
    /// up and 2000 along BikeDirection.
    /// </summary>
    public IEnumerator Addangularforce()
    {
        for (int i = 0; i < 100; i++)
        {
            if (rayHit_back.collider != null)
            {

                body.AddForce( transform.up * 12000);
                body.AddForce( BikeDirection * 2000);
                
            }
            yield return new WaitForSeconds(0.01f);
        }
    }


    float initXpos;
    float xDeff;
    bool onPress;
    float offset;

    public Text Speed_txt;
    bool isrotate;

    float mf_reverseTimer;
    float mf_forwardTimer;
    float SpeedofBike;
    /// <summary>
    /// Only runs while the joystick is active. A drag of 3 pixels right gives offset 1.5, clamped
    /// to 1, so _horizontal is 10 and then clamped to 1; after release the offset halves on each
    /// call (1, 0.5, 0.25).
    /// </summary>
    void JoyStickFunction()
    {
        if (JoyStickTest.joystickActivated)
    {
        if (onPress)
        {
            xDeff = Input.mousePosition.x - initXpos;
            offset = xDeff * 0.5f;
        }
        else
        {
            offset = offset * 0.5f;
        }
        offset = Mathf.Clamp(offset, -1, 1);
        _horizontal = offset * 10f;

        if (_horizontal < -1)
            _horizontal = -1;

        else if (_horizontal > 1)
        {
            _horizontal = 1;
        }

        // Moves the knob by offset and clamps its x between -7 and -5; once released at either
        // edge, it eases toward x = -6.
        LeanJoyStick.transform.position = new Vector3(offset + LeanJoyStick.transform.position.x, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z);
        objPos = LeanJoyStick.transform.position;
        objPos.x = Mathf.Clamp(LeanJoyStick.transform.position.x, maxRight, maxLeft);
        LeanJoyStick.transform.position = objPos;

        if (!onPress)
        {
            if (LeanJoyStick.transform.position.x >= maxRight || LeanJoyStick.transform.position.x <= maxLeft)
            {
                LeanJoyStick.transform.position = Vector3.Lerp(LeanJoyStick.transform.position, new Vector3(-6, LeanJoyStick.transform.position.y, LeanJoyStick.transform.position.z), 10f * Time.deltaTime);
            }
        }
    }
    }

    #region Public_Variables
    [Header("Public Variables")]
    public SkinnedMeshRenderer anim_helmet;
    public SkinnedMeshRenderer ragdoll_helmet;
    public SkinnedMeshRenderer anim_jacket;
    public SkinnedMeshRenderer ragdoll_jacket;
    public SkinnedMeshRenderer anim_pant;
    public SkinnedMeshRenderer ragdoll_pant;
    // Private  Variables
    private float maxRight = -7f;
    private float maxLeft = -5f;
    private Vector3 objPos = Vector3.zero;
    private string horizontal_string = "Horizontal";
    private string vertical_string = "Vertical";
    bool runOnce = true;
    #endregion
    #region Extra_Force_Functions

    float forceAdding = 200;
    /// <summary>
    /// Replaces movingforce until ResetForce runs delay seconds later.
    /// </summary>
    public void AddExtraForce(int totalforce, float delay)
    {
        movingforce = totalforce;
        Invoke("ResetForce", delay);
    }
    void ResetForce()
    {
        // Always restores 1500, whatever movingforce held before AddExtraForce.
        movingforce = 1500;
    }
    #endregion

    bool RaceAtStart = true;

    public float BoostSpeed = 50000;
    bool Isbooster;
    #region Customized season Stuff
    /// <summary>
    /// Each texture goes to both the animated and the ragdoll renderer, so the rider looks the same
    /// after the switch.
    /// </summary>
    public void SetHelmetTexture(Texture txtr)
    {
        anim_helmet.material.mainTexture = txtr;
        ragdoll_helmet.material.mainTexture = txtr;
    }
    public void SetCharJacketTexture(Texture txtr)
    {
        anim_jacket.material.mainTexture = txtr;
        ragdoll_jacket.material.mainTexture = txtr;
    }
    public void SetCharPantTexture(Texture txtr)
    {
        anim_pant.material.mainTexture = txtr;
        ragdoll_pant.material.mainTexture = txtr;
    }
    #endregion
}
