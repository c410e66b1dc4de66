/*
 * A hidden trigger volume whose effect depends on its tag and name. AI triggers pass their
 * steering checkboxes to the opponent bike. Camera triggers choose one of SmoothFollowCs's
 * long-view modes. The booster, release and fire triggers react to the player's front-wheel
 * collider. Each test is a separate if, so one entry runs every branch whose conditions match.
 */
using UnityEngine;

public class Checkcamtrigger : MonoBehaviour 
{
	
	string orginalName;
	public GameObject _refObj;
	public GameObject _refObj2;
	public bool make_forward;
	public bool make_back;
	public bool make_leanright;
	public bool make_leanleft;
	public bool Rot_zero;
	public bool addForce_ai;
	public bool ClearForce_ai;
	/// <summary>
	/// Static, so it is shared by every trigger. It is set when a moveObj trigger is hit and is not
	/// cleared in this class.
	/// </summary>
	public  static bool freeKinetic=false;
	// Use this for initialization
	void Start () 
	{
		// Hides the mesh so the volume is invisible during play.
		if(GetComponent<Renderer>())
		{
			GetComponent<Renderer>().enabled = false;
		}
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		// Runs only in AI mode, and only for a collider tagged Opponent entering a trigger tagged
		// Ai_trig. The five settings are copied to the single RBikeOpponent instance.
		if ((coll.tag == "Opponent") && (transform.tag == "Ai_trig") && (Menu_BikeMaster.Is_Ai)) {
			RBikeOpponent.Instance.Ai_control_front = make_forward;
			RBikeOpponent.Instance.Ai_control_back = make_back;
			RBikeOpponent.Instance.Ai_control_rightlean = make_leanright;
			RBikeOpponent.Instance.Ai_control_leftlean = make_leanleft;
			RBikeOpponent.Instance.resetControls_rot(Rot_zero,addForce_ai,ClearForce_ai);
		}
		// Each Longview tag sets its own flag and clears the other four, so at most one long view
		// is on. The Normalview branch below clears all five.
		if(coll.name == "coll_front_wheel" && transform.tag =="Longview" && SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.Islongview = true;
			SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = false;
			SmoothFollowCs.mee.Islongview4 = false;
			SmoothFollowCs.mee.Islongview5 = false;
		}
		// Fires for any collider entering, not only the front wheel. It pushes _refObj with a
		// force of (100, 0) and plays sound clip 7.
		if(name=="forceobj1" && _refObj.gameObject)
		{
			_refObj.GetComponent<Rigidbody2D>().AddForce(new Vector2(100,0));
			if(SoundManager.obj)
				SoundManager.obj.PlaySource2Clip(7,0);
		}
		
		if(name=="forceobj2")
		{
			if(_refObj.gameObject)
				_refObj.GetComponent<Rigidbody2D>().isKinematic=false;
			// Releases _refObj to physics and removes _refObj2 one second later.
			Destroy(_refObj2,1);
		}
		if(coll.name == "coll_front_wheel" && transform.tag =="Longview2" && SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.Islongview = false;
			SmoothFollowCs.mee.Islongview2 = true;
            SmoothFollowCs.mee.Islongview3 = false;
			SmoothFollowCs.mee.Islongview4 = false;
			SmoothFollowCs.mee.Islongview5 = false;
		}
		if(coll.name == "coll_front_wheel" && transform.tag =="Longview3" && SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.Islongview = false;
			SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = true;
			SmoothFollowCs.mee.Islongview4 = false;
			SmoothFollowCs.mee.Islongview5 = false;
		}
		if(coll.name == "coll_front_wheel" && transform.tag =="Longview4" && SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.Islongview = false;
			SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = false;
			SmoothFollowCs.mee.Islongview4 = true;
			SmoothFollowCs.mee.Islongview5 = false;
		}
		if(coll.name == "coll_front_wheel" && transform.tag =="Longview5" && SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.Islongview = false;
			SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = false;
			SmoothFollowCs.mee.Islongview4 = false;
			SmoothFollowCs.mee.Islongview5 = true;
		}
		if(coll.name == "coll_front_wheel" && transform.tag =="Normalview" && SmoothFollowCs.mee)
		{
			SmoothFollowCs.mee.Islongview2 = false;
            SmoothFollowCs.mee.Islongview3 = false;
			SmoothFollowCs.mee.Islongview = false;
			SmoothFollowCs.mee.Islongview4 = false;
			SmoothFollowCs.mee.Islongview5 = false;
		}
		if(coll.name == "coll_front_wheel" && transform.tag =="Booster" && RBike.obj)
		{
			RBike.obj.SetBoosterForce();
		}
		// Releases every direct child of _refObj that has a Rigidbody2D. Deeper descendants are
		// left as they are.
		if(coll.name == "coll_front_wheel" && transform.tag =="moveObj")
		{
			freeKinetic = true;
			for(int i=0;i<_refObj.transform.childCount;i++)
			{
				GameObject _obj = _refObj.transform.GetChild(i).gameObject;
				if(_obj.gameObject.GetComponent<Rigidbody2D>() != null)
				{
					_obj.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
				}
			}
		}
		// This compares the first 12 characters. For
		// "Fire_trigger3" it plays the particle system on "Fire_trigger3a".
		if(coll.name == "coll_front_wheel" && gameObject.name.Length >=4)
		{
			orginalName = gameObject.name;
			// The length checks guard the Substring calls. Substring(0, 4) needs at least 4
			// characters and Substring(0, 12) needs at least 12.
			if (gameObject.name.Substring(0, 4) == "Fire" && orginalName.Length >= 12)
            {
				if(gameObject.name.Substring(0, 12)=="Fire_trigger")
				{
					// Find returns null when no object has the name with "a" added, and that case
					// is skipped.
					GameObject _fireEffect = GameObject.Find(orginalName+"a");
					if(_fireEffect)
						_fireEffect.GetComponent<ParticleSystem>().Play();
                    if (SoundManager.obj)
					{
						SoundManager.obj.PlaySource2Clip (8,0f);
					}
				}
            }
		}
	}
	
	
}
