/*
 * When the front wheel collider first enters the trigger, the wheel's great-grandparent is
 * reparented under MoveObj. Two seconds later, either the back gate rises and MoveObj starts
 * driving along x, or, with moveY, two more seconds pass before MoveObj tweens to targetObj's y
 * over five seconds.
 */
using UnityEngine;
using System.Collections;

public class truckCarrier : MonoBehaviour {

	public GameObject backGate;
	public GameObject frontGate;
	public GameObject MoveObj;
	bool collidedOnce;
	GameObject targetReference;
	public bool moveY;
	bool canMove;
	int count;
	public GameObject targetObj;
	public float posToIncrease;
	bool frontGateOpen;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D(Collider2D cols) {
		if (cols.gameObject.name == "coll_front_wheel" && collidedOnce == false){
			
			print ("move---------------------");
			
			StartCoroutine ("delaytoMove");
			
			collidedOnce = true;
			
			targetReference = cols.gameObject;
			// Parented under MoveObj, the wheel's great-grandparent is carried along by every
			// Translate or tween applied to MoveObj.
			targetReference.transform.parent.parent.parent = MoveObj.transform;
			
		}
	}
	// Update is called once per frame
	void Update () {
		if(canMove){
			
			count++;
			
			// count keeps rising every frame, so the x drive begins 60 frames after canMove is
			// set, about one second at 60 fps, and then runs each frame.
			if(count >= 60){
				
				if(MoveObj.transform.position.x <= targetObj.transform.position.x && moveY==false){
					// Steps 0.1 units per frame along MoveObj's local x until its world x passes
					// targetObj's.
					MoveObj.transform.Translate(0.1f,0,0);
				}else if (MoveObj.transform.position.x >= targetObj.transform.position.x && moveY == false && frontGateOpen == false){
					
					// Once MoveObj is past the target, this hands the great-grandparent to
					// RBike.obj.BikeParent and drops the front gate by posToIncrease.
					// frontGateOpen keeps this from repeating.
					if(targetReference.transform.parent.parent.parent != null){
						targetReference.transform.parent.parent.parent = RBike.obj.BikeParent.transform;
						
						iTween.MoveTo (frontGate, iTween.Hash ("y", frontGate.transform.position.y - posToIncrease, "time", 0.2f, "delay", 0,"easetype", "spring"));
						frontGateOpen = true;
					}
				}
			}
		}
	}
	
	IEnumerator delaytoMove(){
		
		yield return new WaitForSeconds (2);
		
		if(moveY == false){
			

			canMove = true;
					
			iTween.MoveTo (backGate, iTween.Hash ("y", backGate.transform.position.y + posToIncrease, "time", 0.2f, "delay", 0,"easetype", "spring"));
		}
		
		yield return new WaitForSeconds (2);
		print ("move");

		if (moveY == true) {
			
			iTween.MoveTo (MoveObj, iTween.Hash ("y", targetObj.transform.position.y, "time", 5f, "delay", 0));
			
		}
	}
}
