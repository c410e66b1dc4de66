using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class fallingObjectTrigger : MonoBehaviour {
	public GameObject objtoFall;
	public Vector3 forceVals;
	float randomForce;
	bool fell;
	// Use this for initialization
	void Start () {
		
	}
	/// <summary>
	/// Only 3D wheels named front wheel or rear wheel start it, and only the first touch does.
	/// </summary>
	void OnCollisionEnter(Collision cols){
		
		if((cols.gameObject.name == "front wheel" || cols.gameObject.name == "rear wheel") && !fell){

			fell=true;
			StartCoroutine("delaytoFall");
			
		}
		
	}
	
	IEnumerator delaytoFall(){
		
		yield return new WaitForSeconds (0.4f);
		DropChildren();
	}
	
	/// <summary>
	/// Adds a Rigidbody to every direct child, so each drops with a small spin and downward push.
	/// </summary>
	void DropChildren(){
		
		foreach (Transform child in objtoFall.transform)
		{
			child.gameObject.AddComponent<Rigidbody>();
			
			randomForce = Random.Range(-200,-600);
			
			child.GetComponent<Rigidbody>().AddRelativeTorque(0,10,0);
			child.GetComponent<Rigidbody>().AddForce(forceVals.x,randomForce,forceVals.z);
		}
	}
}
