/*
 * Records the start position and rotation, then puts the object back there whenever it enters a 3D
 * trigger named Reset.
 */
using UnityEngine;

public class Resetpos : MonoBehaviour {
	
	Vector3 Startpos;
	Quaternion Startrot;
	// Use this for initialization
	void Start () {
		
		Startpos=transform.position;
		Startrot=transform.rotation;
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name=="Reset")
		{
			transform.position=Startpos;
			transform.rotation=Startrot;
		}
	}

}
