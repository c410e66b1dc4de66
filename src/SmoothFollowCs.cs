using UnityEngine;

/// <summary>
/// Follow camera of the bike. It keeps the camera behind and above the player, looking down at
/// angle degrees, and pulls back further in the long views that Checkcamtrigger zones switch on.
/// </summary>
public class SmoothFollowCs : MonoBehaviour {

	public static SmoothFollowCs mee;
	// Pitch of the camera in degrees; MoveCamera sets 20 when the intro flyover ends.
	public static float angle = 20f;
	public Transform player;
	public Transform playerhead;
	// Exclusive view modes: at most one is true, none is the normal view.
	public bool Islongview;
	public bool Islongview2;
	public bool Islongview3;
	public bool Islongview4;
	public bool Islongview5;

	public float distance = 10f;
	public float[] longviewDistances = new float[]{14f,18f,22f,26f,30f};
	// Height per unit of distance, so the player stays in the middle of the view at a 20 degree
	// pitch.
	public float heightFactor = 0.36f;
	// How far ahead of the bike the camera looks.
	public float ahead = 3f;
	public float damping = 5f;
	public float zoomDamping = 1.5f;
	Vector3 offset;

	void Awake()
	{
		mee = this;
		offset = new Vector3(ahead, distance * heightFactor, -distance);
	}

	void OnEnable()
	{
		// A new ride starts with the camera following again.
		StaticVariables_m.sv_stopCam = false;
	}

	void LateUpdate()
	{
		// The rider's hip is followed once the bike itself is gone.
		Transform target = player ? player : playerhead;
		if (!target || StaticVariables_m.sv_stopCam)
			return;

		float wantedDistance = distance;
		if (Islongview)
			wantedDistance = longviewDistances[0];
		else if (Islongview2)
			wantedDistance = longviewDistances[1];
		else if (Islongview3)
			wantedDistance = longviewDistances[2];
		else if (Islongview4)
			wantedDistance = longviewDistances[3];
		else if (Islongview5)
			wantedDistance = longviewDistances[4];

		offset = Vector3.Lerp(offset, new Vector3(ahead, wantedDistance * heightFactor, -wantedDistance), Time.deltaTime * zoomDamping);
		transform.position = Vector3.Lerp(transform.position, target.position + offset, Time.deltaTime * damping);
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(angle, 0, 0), Time.deltaTime * damping);
	}
}
