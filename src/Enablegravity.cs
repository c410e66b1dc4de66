/*
 * Holds a group of physics objects still until it is triggered, then lets them fall, and can put
 * them back. Start records the root's pose and each child body's pose, then makes the bodies
 * kinematic. Startnow releases them after 0.5 s. Resetagain restores every recorded pose, freezes
 * the bodies again and sends "Reset" to re-arm the trigger.
 */
using UnityEngine;
using System.Collections.Generic;

public class Enablegravity : MonoBehaviour 
{
	
	Rigidbody2D Myrigid;
	public bool Iseditor;
	/// <summary>
	/// pos, rot and allrigids are parallel lists: index i in each belongs to the same body.
	/// Storepos appends to them, so each call adds another set of entries.
	/// </summary>
	public List<Vector3> pos;
	public List<Vector3> rot;
	public List<Rigidbody2D> allrigids;
	Vector3 Initialpos;
	Vector3 Initialrot;
	public GameObject Triggerobj;
	// Use this for initialization
	void Start () 
	{
		Storepos();
		// Searches from the scene root, unlike Bounceobj, which searches from its parent.
		if(transform.root.GetComponentInChildren<Checktriggeraction>())
			Triggerobj = transform.root.GetComponentInChildren<Checktriggeraction>().gameObject;
	}
	public void Startnow()
	{
		Invoke ("AfterDelay",0.5f);
	}
	public void AfterDelay()
	{
		// Only direct children are visited. For each one, the first Rigidbody2D on it or below it
		// is taken, giving one body per child.
		foreach(Transform obj in transform)
		{
			if(obj.GetComponentInChildren<Rigidbody2D>())
			{
				obj.GetComponentInChildren<Rigidbody2D>().isKinematic = false;
			}
		}
	}
	public void Storepos()
	{
		Initialpos = transform.root.position;
		Initialrot = transform.root.eulerAngles;
        foreach (Transform obj in transform)
		{
			if(obj.GetComponentInChildren<Rigidbody2D>())
			{
				obj.GetComponentInChildren<Rigidbody2D>().isKinematic = true;
				pos.Add(obj.GetComponentInChildren<Rigidbody2D>().transform.position);
				rot.Add(obj.GetComponentInChildren<Rigidbody2D>().transform.eulerAngles);
				allrigids.Add(obj.GetComponentInChildren<Rigidbody2D>());
			}
		}
	}
	public void Resetagain()
	{
		// The root pose is restored first, then each body is moved back to the world position and
		// angles it had in Storepos.
		transform.root.position = Initialpos;
		transform.root.eulerAngles = Initialrot;
		print ("Count is "+allrigids.Count);
        for(int i=0;i<allrigids.Count;i++)
		{
			allrigids[i].isKinematic = true;
			allrigids[i].transform.position = pos[i];
			allrigids[i].transform.eulerAngles = rot[i];
		}
		if(Triggerobj) Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);
	}		
}
