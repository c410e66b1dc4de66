using UnityEngine;

/// <summary>
/// Moves targ horizontally while the mouse is held and dragged, with bounds minLimit and maxLimit.
/// ObjtoHave names a GUITexture whose screen rectangle is looked up by name every held frame.
/// firstTouchPosX is latched from the press position on the first held frame, so within one press
/// it equals firstPressPos.x: a press inside the rectangle leaves swiping off, one outside turns it
/// on. Releasing ends swiping and sets targetX 20 units from this object's own x.
/// </summary>
public class swipeHorizontal : MonoBehaviour {
	private Vector2 firstPressPos;
	private Vector2 secondPressPos;
	private Vector2 currentSwipe;
	private float weight;
	private float targetX;
	public GameObject targ;
	public string ObjtoHave;
	public float maxLimit;
	public float minLimit;
	private bool swipingisOn;
	private bool firstTouch;
	private float firstTouchPosX;

	private float speed = 0.05f;
	private float change=20;

	void Update () {
		Swipe ();
	}
	

	public void Swipe() {
		//save began touch 2d point
		if (Input.GetMouseButtonDown (0)) {
			firstPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
		}

		if (Input.GetMouseButton(0)) {
			if(!firstTouch)
			{
				firstTouchPosX=firstPressPos.x;
				firstTouch=true;
			}
			if(GameObject.Find(ObjtoHave).GetComponent<GUITexture>().GetScreenRect().Contains(Input.mousePosition)){
				if(firstPressPos.x != firstTouchPosX)
				{
					swipingisOn=true;
					print ("POSES"+firstPressPos.x+"  "+firstTouchPosX);
				}
				else
				{
					print ("POSES"+firstPressPos.x+"  "+firstTouchPosX);
					swipingisOn=false;
				}
			}else{
				swipingisOn=true;
				print ("POSES"+firstPressPos.x+"  "+firstTouchPosX);
			}



		}
		
		//save ended touch 2d point
		if (Input.GetMouseButtonUp (0)) 
		{
			firstTouch=false;
			swipingisOn=false;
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
				targetX=base.transform.position.x-change;
			}
			//swipe right
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				targetX=base.transform.position.x+change;
			}
		}
		// While swiping, direction is measured from the press point to the current pointer, and
		// targetX is set 20 units from targ.
		if (swipingisOn) {
			print ("loop");

			secondPressPos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
			
			//create vector from the two points
			currentSwipe = new Vector2 (secondPressPos.x - firstPressPos.x, secondPressPos.y - firstPressPos.y);
			
			//normalize the 2d vector
			currentSwipe.Normalize ();

			//swipe left
			if (currentSwipe.x < 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				targetX=targ.transform.position.x-change;
			}
			//swipe right
			if (currentSwipe.x > 0 && currentSwipe.y > -0.5f && currentSwipe.y < 0.5f) {
				targetX=targ.transform.position.x+change;
			}
			// At or past maxLimit, targ eases back toward maxLimit-0.05 by deltaTime*0.5 while
			// swiping continues.
			if (targ.transform.position.x>=maxLimit){
				print ("x>="+maxLimit);
				targ.transform.position = Vector3.Lerp(targ.transform.position,
				                                   new Vector3(maxLimit-.05f,targ.transform.position.y,targ.transform.position.z),
				                                   Time.deltaTime*.5f);
			}
			else if (targ.transform.position.x<=minLimit){
				// At or below minLimit, targ snaps to minLimit+0.05 and swiping stops until the
				// next press.
				print ("x<="+minLimit);
				swipingisOn=false;
				targ.transform.position = new Vector3(minLimit+0.05f,targ.transform.position.y,targ.transform.position.z);

			}
			else
			{
				print ("else all");
				// Inside the bounds, targ eases toward targetX by deltaTime*0.05 per frame.
				targ.transform.position = Vector3.Lerp(targ.transform.position,
				                                                                            new Vector3(targetX,targ.transform.position.y,targ.transform.position.z),
				                                                                            Time.deltaTime*speed);
			}
		}
	}
	void swipingisOut(){
		swipingisOn = false;
	}
}
