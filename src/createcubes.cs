/*
 * Starting one second after start and repeating every five seconds, puts the object back at its
 * starting position and zeroes its Rigidbody velocity.
 */
using UnityEngine;

public class createcubes: MonoBehaviour {
	private Vector3 startpos;

	void Start () 
	{
		startpos=transform.position;
		InvokeRepeating("create",1f,5f);
	}
	
	void create()
	{

		transform.position=startpos;
		GetComponent<Rigidbody>().velocity=Vector3.zero;
	}
}
