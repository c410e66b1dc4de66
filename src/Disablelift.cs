/*
 * Returns this object's parent to its startup position ten seconds after a layer 8 collider stops
 * touching it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Disablelift : MonoBehaviour
{

	private bool isdisable=false;
	private Vector3 startpos;
	// Use this for initialization
	void Start ()
	{
	
		startpos = transform.parent.position;
	
	}
	
	void OnCollisionExit (Collision col)
	{
	
		if (col.gameObject.layer == 8) {
			// Each exit starts its own timer, so several exits cause several resets.
			StartCoroutine (waitforreset ());
			
		}
	
	}
	
	IEnumerator waitforreset ()
	{
	
	
		yield return new WaitForSeconds (10f);
		transform.parent.position = startpos;
	
	}
}
