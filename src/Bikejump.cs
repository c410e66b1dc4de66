using UnityEngine;
using System.Collections;

public class Bikejump : MonoBehaviour {

	GameObject obj;
	bool isjump;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// For 3 s after a collision, the last object hit is pushed up every frame. It must have a
		// Rigidbody.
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
		obj = col.gameObject;
		StartCoroutine(waitforforce());

	}

	IEnumerator waitforforce(){
		isjump = true;
		yield return new WaitForSeconds(3);
		isjump = false;


	}
}
