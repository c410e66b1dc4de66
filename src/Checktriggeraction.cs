/*
 * A one-shot trigger. The first front-wheel entry, or a Right Ctrl press, sends "Startnow" up from
 * Refobj to its parents. Isaction then blocks repeats until Reset is called. Bounceobj and
 * Enablegravity call Reset through SendMessageUpwards.
 */
using UnityEngine;
	
public class Checktriggeraction : MonoBehaviour 
{
	
	bool Isaction;
	public GameObject Refobj;
	// Use this for initialization
	void Start () 
	{
		if(GetComponent<Renderer>())
		{
			GetComponent<Renderer>().enabled = false;
		}
	}
	// Update is called once per frame
	void Update () 
	{
		// Right Ctrl fires the same action by hand and sets the same latch.
		if(Input.GetKeyDown(KeyCode.RightControl) && !Isaction)
		{
			Isaction = true;
			if(Refobj != null)
				Refobj.SendMessageUpwards("Startnow",SendMessageOptions.DontRequireReceiver);
			
		}
	}
	void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.name == "coll_front_wheel" && !Isaction)
		{
			Isaction = true;
			if(Refobj != null)
				Refobj.SendMessageUpwards("Startnow",SendMessageOptions.DontRequireReceiver);
			
		}
	}
	/// <summary>
	/// Called by message from a reset object, so the next wheel entry can fire again.
	/// </summary>
	public void Reset()
	{
		Isaction = false;
	}
	
}
