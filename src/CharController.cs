using UnityEngine;

/// <summary>
/// Rider pose on the bike. The bike scripts call one of the pose methods every physics step; the
/// animator parameter changes only when the pose does.
/// </summary>
public class CharController : MonoBehaviour {

	public static CharController obj;
	public Animator anim;
	// 0 normal, 1 lean forward, 2 lean back, 3 riding.
	public int currentPose;

	void Awake()
	{
		obj = this;
		currentPose = -1;
	}

	public void LeanNormal()
	{
		SetPose(0);
	}

	public void LeanForward()
	{
		SetPose(1);
	}

	public void LeanBackWard()
	{
		SetPose(2);
	}

	public void RidePose()
	{
		SetPose(3);
	}

	void SetPose(int pose)
	{
		if (pose == currentPose)
			return;
		currentPose = pose;
		if (anim)
			anim.SetInteger("CharPoseNo", pose);
	}
}
