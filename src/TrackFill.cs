/*
 * On a 2D trigger entry or 2D collision, tweens objectToMove along one axis to refObject's world
 * coordinate on that axis, over timeTravel seconds with a spring ease. An axisToMove other than
 * lowercase x, y or z matches no case, so nothing moves. Each contact restarts the tween.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class TrackFill : MonoBehaviour {

	public string axisToMove;
	public float timeTravel = 1;
	public GameObject objectToMove, refObject;
	// Use this for initialization
	void Start () {
	}

	void OnTriggerEnter2D(Collider2D col){

			// axisToMove is also passed as the iTween key, so for example x moves only the x
			// coordinate, to refObject's x.
			switch (axisToMove) {
				
			case "x":

				iTween.MoveTo (objectToMove, iTween.Hash(axisToMove,refObject.transform.position.x,"time",timeTravel,"delay",0,"easetype", "spring"));
				
				break;
				
			case "y":

				iTween.MoveTo (objectToMove, iTween.Hash (axisToMove,refObject.transform.position.y,"time",timeTravel,"delay",0,"easetype", "spring"));
				
				break;
				
			case "z":

				iTween.MoveTo (objectToMove, iTween.Hash (axisToMove,refObject.transform.position.z,"time",timeTravel,"delay",0,"easetype", "spring"));
				
				break;
				
			}
		
	}

	void OnCollisionEnter2D(Collision2D col){

			switch (axisToMove) {
				
			case "x":

				iTween.MoveTo (objectToMove, iTween.Hash(axisToMove,refObject.transform.position.x,"time",timeTravel,"delay",0,"easetype", "spring"));
				
				break;
				
			case "y":

				iTween.MoveTo (objectToMove, iTween.Hash (axisToMove,refObject.transform.position.y,"time",timeTravel,"delay",0,"easetype", "spring"));
				
				break;
				
			case "z":
				// Only the collision path on z renames objectToMove, to aad.
				objectToMove.name="aad";
				iTween.MoveTo (objectToMove, iTween.Hash (axisToMove,refObject.transform.position.z,"time",timeTravel,"delay",0,"easetype", "spring"));
				
				break;
				
			}
		
	}
}
