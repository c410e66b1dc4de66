/*
 * When a collider named coll_front_wheel enters this trigger, Refobj moves to the attach point's x
 * and y at depth 3.9.
 */
using UnityEngine;


public class TrackLoop : MonoBehaviour {


	public GameObject Refobj;
	public GameObject attchpoint;
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D coll)
	{ 

		if (coll.name == "coll_front_wheel") {
			Refobj.transform.position = new Vector3 (attchpoint.transform.position.x, attchpoint.transform.position.y, 3.9f);
		}

	    
	}

	void Update () {
	
	}
}
