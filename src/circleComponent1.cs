/*
 * A trigger or collision opens a window delay seconds later, which closes delay+3 seconds after
 * that. During the window, this object's parent eases toward a target each frame. When this object
 * is tagged moveObj, the parent follows targetObj itself; otherwise it follows targetObj's parent.
 * Nothing moves while targetObj is unset.
 */
using UnityEngine;
using System.Collections;

public class circleComponent1 : MonoBehaviour {
	Vector3 tempRot;
	public float delay;
	
	float t;
	public float duration=1;
	public Transform targetObj;
	float speed = 0.6f;
	bool canRotate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(canRotate&&targetObj){

			if(gameObject.tag=="moveObj"){
				// Each frame closes duration*deltaTime of the gap, which with duration 1 at 50 fps
				// is about 2 percent.
				transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position, targetObj.position, duration*Time.deltaTime);
				transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation, targetObj.rotation, duration * Time.deltaTime);
			}
			else{

				transform.parent.transform.position = Vector3.Lerp(transform.parent.transform.position, targetObj.parent.transform.position, duration*Time.deltaTime);
				transform.parent.transform.rotation = Quaternion.Slerp(transform.parent.transform.rotation, targetObj.parent.transform.rotation, duration * Time.deltaTime);
			
			}
			}
	}
	void rotate(){
		transform.position = Vector3.Lerp(transform.position, targetObj.position, Time.deltaTime*speed);
		transform.rotation = Quaternion.Slerp(transform.rotation, targetObj.rotation, Time.deltaTime * speed);
		
		
	}

	void OnCollisionEnter(Collision col)
	{
		StartCoroutine("delaytoRotate");

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		
		StartCoroutine("delaytoRotate");
		
		
	}
	
	
	
	
	IEnumerator delaytoRotate()
	{
		yield return new WaitForSeconds(delay);
		canRotate=true;

		// The second wait counts from when canRotate turned on, so delay 2 gives on at 2 s and off
		// at 7 s after the contact. Contacts made during a window start extra coroutines, and an
		// earlier one can turn canRotate off while a later one is still due.
		yield return new WaitForSeconds(delay+3);
		canRotate=false;



		
	}
}
