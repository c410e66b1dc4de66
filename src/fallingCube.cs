/*
 * A 2D collision from a front or rear wheel collider, or from a block already named re_col,
 * triggers the fall. After secsToWait, the parent gets a Rigidbody if needed and is spun and
 * pushed, and this object's PolygonCollider2D becomes a trigger. Once named re_col, the block also
 * drops at once any object entering its trigger whose first child is named col, so one falling
 * block can set others off.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class fallingCube : MonoBehaviour {
	
	public float secsToWait = 0.4f;
	public Vector3 forceVals;
	float randomForce;
	
	// Use this for initialization
	void Start () {
		
	}
	void OnCollisionEnter2D(Collision2D cols){
		
		if(cols.gameObject.name == "coll_front_wheel" || cols.gameObject.name == "coll_rear_wheel" || cols.gameObject.name == "re_col"){
			
			StartCoroutine("delaytoFall");
			// The rename happens right away, before the wait, so other blocks hit by this one
			// already see re_col.
			name="re_col";
			
		}
		
	}
	
	void OnTriggerEnter2D(Collider2D coll){
		
		if(name=="re_col"){
			print("---------------- "+coll.gameObject.transform.parent+" name"+gameObject.name);
			// The entering object must have a child named col as its first child. That child is
			// passed to dropAtOnce, and its parent is what falls.
			if(coll.gameObject.transform.childCount>0 && coll.transform.GetChild(0).name == "col"){
				dropAtOnce(coll.transform.GetChild(0).gameObject);
			}
		}
	}
	
	
	IEnumerator delaytoFall(){
		
		yield return new WaitForSeconds (secsToWait);
		if (gameObject.GetComponent<Rigidbody>() == null && gameObject.GetComponent<Rigidbody>() == null){
			transform.parent.gameObject.AddComponent<Rigidbody>();
		}
		
		randomForce = Random.Range(-200,-600);
		
		transform.parent.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(0,10,0);
		transform.parent.gameObject.GetComponent<Rigidbody>().AddForce(forceVals.x,randomForce,forceVals.z);
		
		// As a trigger, the falling block passes through others, which then reach OnTriggerEnter2D
		// instead of colliding.
		GetComponent<PolygonCollider2D>().isTrigger = true;
		
	}
	void dropAtOnce(GameObject Col_go){
		
		if (Col_go.gameObject.GetComponent<Rigidbody>() == null){
			Col_go.transform.parent.gameObject.AddComponent<Rigidbody>();
		}
		
		randomForce = Random.Range(-200,-600);
		
		Col_go.transform.parent.gameObject.GetComponent<Rigidbody>().AddRelativeTorque(0,10,0);
		Col_go.transform.parent.gameObject.GetComponent<Rigidbody>().AddForce(forceVals.x,randomForce,forceVals.z);
	}
}
