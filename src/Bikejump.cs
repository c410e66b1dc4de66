using UnityEngine;
using System.Collections;

public class Bikejump : MonoBehaviour {

	GameObject obj;
	bool isjump;
	Coroutine jump;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// For 3 s after the last collision with a body, the object hit is pushed up every frame.
		if (isjump) {
			obj.GetComponent<Rigidbody>().AddForce(Vector3.up * 2000f);
		}





		// Right Ctrl pushes this object up once.
		if (Input.GetKeyDown (KeyCode.RightControl)) {

			GetComponent<Rigidbody>().AddForce(Vector3.up * 10000f);

		}

	}

	void OnCollisionEnter(Collision col){
		print ("force");
		if (!col.gameObject.GetComponent<Rigidbody>()) {
			return;
		}
		obj = col.gameObject;
		if (jump != null) {
			StopCoroutine(jump);
		}
		jump = StartCoroutine(waitforforce());

	}

	IEnumerator waitforforce(){
		isjump = true;
		yield return new WaitForSeconds(3);
		isjump = false;


	}
}
