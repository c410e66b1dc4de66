/*
 * When a collider named coll_front_wheel or coll_rear_wheel touches or enters this object, it
 * waits secsToWait seconds. It then tweens either _refObj or this object's parent by moveDirec in
 * local space over Speed seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class MoveObject : MonoBehaviour {

	public float secsToWait = 0.4f;
	public  Vector3 moveDirec;
	public float Speed = 1;
	Vector3 TargetPos;
	public bool RefCollider_delete=false;
	public GameObject _refObj;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
	}
	
	void OnCollisionEnter2D(Collision2D cols){

		if(cols.gameObject.name == "coll_front_wheel" || cols.gameObject.name == "coll_rear_wheel"){
			
				print ("_moveobj");
				// The object's own name is the once-only flag, so after the rename later wheel
				// hits skip the coroutine.
				if (name != "_unmove") {
						name = "_unmove";
			
						StartCoroutine ("delaytoMove");
			
				}
		}
			
	}

	void OnTriggerEnter2D(Collider2D cols){
		
		if(cols.gameObject.name == "coll_front_wheel" || cols.gameObject.name == "coll_rear_wheel"){

			print ("_moveobj");
			if (name != "_unmove") {
				name = "_unmove";
				
				StartCoroutine ("delaytoMove");
				
			}
		}
		
	}

	IEnumerator delaytoMove(){

				yield return new WaitForSeconds (secsToWait);
		// When _refObj is set, it moves instead of the parent, and RefCollider_delete turns off
		// the PolygonCollider2D on its first child, which must exist.
		if (_refObj) {
			TargetPos = _refObj.transform.localPosition;
			// The target is relative to the current local position, e.g. (2,0,0) plus moveDirec
			// (0,3,0) gives (2,3,0).
			TargetPos = TargetPos + moveDirec;

			if(RefCollider_delete){
				_refObj.transform.GetChild(0).GetComponent<PolygonCollider2D>().enabled=false;
			}

			
			iTween.MoveTo (_refObj.gameObject, iTween.Hash ("position", TargetPos, "time", Speed, "islocal", true));
		} else {
			TargetPos = transform.parent.transform.localPosition;
			TargetPos = TargetPos + moveDirec;
			
			iTween.MoveTo (transform.parent.gameObject, iTween.Hash ("position", TargetPos, "time", Speed, "islocal", true));
		}
	}
}
