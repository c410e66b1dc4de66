/*
 * Once any 3D collision, 2D trigger or 2D collision reaches this object, it waits delay seconds.
 * From then on it eases objectToMove toward targetObj's position and rotation every frame, and
 * nothing clears canRotate afterwards.
 */
using UnityEngine;
using System.Collections;

public class AngleRotateTrigger : MonoBehaviour {

	public float delay;
	public GameObject objectToMove;
	public Transform targetObj;
	float t;
	public float duration=1;
	float speed = 0.6f;
	bool canRotate;

	// Update is called once per frame
	void Update () {
		if(canRotate){

			// Each frame covers duration*deltaTime of the remaining gap, so the object slows as it
			// nears the target. For example, duration 1 at 60 fps closes about 1/60 of the gap per
			// frame.
			objectToMove.transform.position = Vector3.Lerp(objectToMove.transform.position, targetObj.position, duration*Time.deltaTime);
			objectToMove.transform.rotation = Quaternion.Slerp(objectToMove.transform.rotation, targetObj.rotation, duration * Time.deltaTime);
		}
	}
	void OnCollisionEnter(Collision col)
	{
		print ("col.gameObject.name"+col.gameObject.name);
		// Every contact starts its own coroutine, and repeated hits only set the same flag again.
		StartCoroutine("delaytoRotate");
		
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		
		StartCoroutine("delaytoRotate");
		
	}


	void OnCollisionEnter2D(Collision2D col)
	{
		
		StartCoroutine("delaytoRotate");
		
	}
	
	IEnumerator delaytoRotate()
	{
		yield return new WaitForSeconds(delay);
		canRotate=true;
	}
}
