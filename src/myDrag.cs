/*
 * Lets the user drag the object with the mouse. A press on its collider snaps it under the pointer
 * and sets a flag, Update follows the pointer while the flag holds, and release clears the flag.
 * The object's z never changes.
 */
using UnityEngine;

public class myDrag : MonoBehaviour {

	public myDrag[] drgObj;
	Vector3 mPos;
	bool isBeingDrag;
	// Use this for initialization
	void Start ()
	{
		mPos = transform.position ;
	}

	void OnMouseDown ()
	{
		Debug.Log("adda");
		isBeingDrag = true;
		// The mouse point has z 0, meaning zero distance from the camera, unlike Update, which
		// uses the object's depth. Under an orthographic camera, x and y come out the same either
		// way.
		mPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(mPos.x,mPos.y,transform.position.z);
	}
	
	void OnMouseUp () 
	{
		isBeingDrag = false;
	}
	// Update is called once per frame
	void Update ()
	{
		if(isBeingDrag)
		{
			// This is the world-z gap between the object and the camera. It equals the screen
			// depth only when the camera looks along z.
			float distanceFromScreen = transform.position.z - Camera.main.transform.position .z;
			
			Vector3 mousePosOnScreen = new Vector3(Input.mousePosition.x, Input.mousePosition.y, distanceFromScreen);
			Vector3 mousePosInWorldPos = Camera.main.ScreenToWorldPoint(mousePosOnScreen);
			
			gameObject.transform.position = new Vector3(mousePosInWorldPos.x , mousePosInWorldPos.y , transform.position.z);
		}
	}
	
}
