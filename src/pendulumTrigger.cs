/*
 * Sets the static canMovePend when a 3D front wheel or rear wheel hits it, and nothing here clears
 * it.
 */
using UnityEngine;

public class pendulumTrigger : MonoBehaviour {

	public static bool canMovePend;
	// Use this for initialization
	void Start () {
	
	}


	void OnCollisionEnter(Collision cols){
		
		if(cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel" ){
			canMovePend=true;
		}
		
	}

}
