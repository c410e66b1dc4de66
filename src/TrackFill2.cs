/*
 * On any 3D collision, tweens objectToMove along the axis named by axisToMove to refObject's
 * coordinate on that axis over timeTravel seconds, with iTween's default ease. Any other axis name
 * matches no case and moves nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class TrackFill2 : MonoBehaviour {
	
	public string axisToMove;
	public float timeTravel = 1;
	public GameObject objectToMove, refObject;
	// Use this for initialization
	void Start () {
	}
	
	void OnCollisionEnter(Collision col){
		
			switch (axisToMove) {
				
			case "x":
				
				iTween.MoveTo (objectToMove, iTween.Hash(axisToMove,refObject.transform.position.x,"time",timeTravel,"delay",0));
				
				break;
				
			case "y":
				
				iTween.MoveTo (objectToMove, iTween.Hash (axisToMove,refObject.transform.position.y,"time",timeTravel,"delay",0));
				
				break;
				
			case "z":
				
				iTween.MoveTo (objectToMove, iTween.Hash (axisToMove,refObject.transform.position.z,"time",timeTravel,"delay",0));
				
				break;
				
			}
		
	}
}
