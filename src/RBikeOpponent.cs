using UnityEngine;

/// <summary>
/// The opponent bike of an AI race. It stands still until startAcceration; after that it drives
/// by the flags the Ai_trig zones (Checkcamtrigger) set, and respawns at its last save point
/// after turning over.
/// </summary>
public class RBikeOpponent : MonoBehaviour {

	public static RBikeOpponent Instance;
	Rigidbody2D body;
	public Rigidbody2D frontwheel;
	public Rigidbody2D backwheel;
	[Header("wheel Torque should be negative min -250")]
	public float mf_wheelTorque = -250.0f;
	public int movingforce = 1000;
	public bool Ai_control_front;
	public bool Ai_control_back;
	public bool Ai_control_rightlean;
	public bool Ai_control_leftlean;
	// Respawn point, set by the save points (BikeTrigger) the opponent passes.
	public Vector3 Safepoint_op;
	public SkinnedMeshRenderer anim_helmet;
	public SkinnedMeshRenderer ragdoll_helmet;
	public SkinnedMeshRenderer anim_jacket;
	public SkinnedMeshRenderer ragdoll_jacket;
	public SkinnedMeshRenderer anim_pant;
	public SkinnedMeshRenderer ragdoll_pant;
	bool isStarted = false;
	bool isRegenerating = false;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		body = GetComponent<Rigidbody2D>();
		Safepoint_op = transform.position;
	}

	/// <summary>
	/// Called when the race countdown ends: the opponent starts driving forward.
	/// </summary>
	public void startAcceration()
	{
		isStarted = true;
		Ai_control_front = true;
	}

	/// <summary>
	/// Ai_trig zones: rotZero puts the bike upright, addForce gives it a push forward and
	/// clearForce stops it.
	/// </summary>
	public void resetControls_rot(bool rotZero, bool addForce, bool clearForce)
	{
		if (rotZero)
		{
			transform.rotation = Quaternion.identity;
			body.angularVelocity = 0;
		}
		if (clearForce)
		{
			body.velocity = Vector2.zero;
			body.angularVelocity = 0;
		}
		if (addForce)
		{
			body.AddForce(BikeDirection() * (movingforce * 5f));
		}
	}

	Vector2 BikeDirection()
	{
		Vector2 dir = frontwheel.position - backwheel.position;
		dir.Normalize();
		return dir;
	}

	void FixedUpdate()
	{
		if (!isStarted || BikeUpgrade.IsGamePaused || isRegenerating)
			return;

		float _vertical = 0;
		if (Ai_control_front)
			_vertical = 1;
		else if (Ai_control_back)
			_vertical = -1;
		float _horizontal = 0;
		if (Ai_control_rightlean)
			_horizontal = 1;
		else if (Ai_control_leftlean)
			_horizontal = -1;

		body.AddForce(_vertical * BikeDirection() * (movingforce * 0.8f));
		backwheel.AddTorque(mf_wheelTorque * _vertical);
		// Same lean rate as the player's bike: full lean spins it at 80 degrees a second.
		if (_horizontal != 0)
			body.angularVelocity = -_horizontal * 80;

		// Same top speed as the player's bike.
		if (body.velocity.x >= 17f)
			body.velocity = new Vector2(17.0f, body.velocity.y);

		// Upside down: back to the last save point after a second.
		if (transform.up.y < 0)
		{
			isRegenerating = true;
			Invoke("Regenerate", 1f);
		}
	}

	void Regenerate()
	{
		Vector3 respawnPos = Safepoint_op;
		respawnPos.y += 2f;
		respawnPos.z = transform.position.z;
		transform.position = respawnPos;
		transform.rotation = Quaternion.identity;
		body.velocity = Vector2.zero;
		body.angularVelocity = 0;
		isRegenerating = false;
	}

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
