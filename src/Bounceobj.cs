/*
 * A piece of the level that is held kinematic and fires once when triggered. Startnow arrives from
 * Checktriggeraction via SendMessageUpwards and starts RBike's angular-force coroutine. One second
 * later, Resetpos puts this object back where it began and re-arms the trigger.
 */
using UnityEngine;
	
public class Bounceobj : MonoBehaviour 
{
	
	Rigidbody2D Myrigidbody;
	Vector3 Initpos;
	GameObject Triggerobj;
	public float Heightvalue = 5f;
	
	// Use this for initialization
	void Start () 
	{
		if(GetComponent<Rigidbody2D>())
		{
			Myrigidbody = GetComponent<Rigidbody2D>();
			Myrigidbody.isKinematic = true;
		}
		// The object must have a parent. The trigger is looked up anywhere under that parent, so
		// it can be a sibling.
		if(transform.parent.GetComponentInChildren<Checktriggeraction>())
			Triggerobj = transform.parent.GetComponentInChildren<Checktriggeraction>().gameObject;
		Initpos = transform.position;
		
	}
	void Startnow()
	{
		if(RBike.obj) StartCoroutine (RBike.obj.Addangularforce());
		Invoke ("Resetpos",1.0f);
	}
	void Resetpos()
	{
		transform.position = Initpos;
		// Sends "Reset" to the trigger so Checktriggeraction clears its latch and can fire again.
		if(Triggerobj) Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);
	}
	
}
