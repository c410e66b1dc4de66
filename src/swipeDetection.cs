/*
 * Slides this object horizontally from mouse swipes. A press and release form a normalized
 * direction; mostly-horizontal swipes, with the y part between -0.5 and 0.5, set targetX 50 units
 * left or right of the current x. Each frame, while x lies in -20..0, the object eases toward
 * targetX by deltaTime*0.05; outside that range it snaps to the nearer bound. A click without
 * movement normalizes to zero, matches no branch and leaves targetX unchanged.
 */
using UnityEngine;

public class swipeDetection : MonoBehaviour {
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private float weight;
	private float targetX;
	public GameObject targ;
	private float speed = 0.05f;
	private float change=50;

	// Update is called once per frame
	void Update () {
		Swipe ();
	}

	public void Swipe() {
		//save began touch 2d point
		if (Input.GetMouseButtonDown (0)) {
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}
		
		//save ended touch 2d point
		if (Input.GetMouseButtonUp (0)) {
			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
			//create vector from the two points
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			//normalize the 2d vector
			currentSwipe.Normalize ();
			
			//swipe upwards
			if (currentSwipe.y > 0  && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
			}
			//swipe down
			if (currentSwipe.y < 0 && currentSwipe.x > -0.5f && currentSwipe.x < 0.5f) {
			}
			//swipe left
			if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				// The target can lie beyond the range; the object drifts out of it and is then
				// clamped back to 0 or -20.
				targetX=base.transform.position.x-change;
			}
			//swipe right
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				targetX=base.transform.position.x+change;
			}
		}
		if (base.transform.position.x<=0 && base.transform.position.x>=-20){
			base.transform.position=Vector3.Lerp(base.transform.position,new Vector3(targetX,base.transform.position.y,base.transform.position.z),Time.deltaTime*speed);
		}else if (base.transform.position.x>0){
			float xt=base.transform.position.x;
			base.transform.position=new Vector3(0,base.transform.position.y,base.transform.position.z);
		}else if (base.transform.position.x<-20){
			float xt=base.transform.position.x;
			base.transform.position=new Vector3(-20,base.transform.position.y,base.transform.position.z);
		}

		}
	}
