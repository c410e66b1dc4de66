/*
 * On a 2D trigger entry, tweens each objectToMove[p] along the axis named by axisToMove to
 * refObject[p]'s coordinate on that axis. The two arrays pair up by index, so refObject needs at
 * least as many entries as objectToMove.
 */
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.Advertisements;


public class TrackFill3 : MonoBehaviour {
	
	public string axisToMove;
	public float timeTravel = 1;
	public GameObject [] objectToMove, refObject;
	public float distanceToMaintain=5;
	int moveIndex;
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter2D(Collider2D col){
		
			switch (axisToMove) {
				
			case "x":
				for(int p=0;p<objectToMove.Length;p++)
				{
					moveIndex=p;
					if(moveIndex==0){
						moveIndex=1;
					}
				// Start times are staggered by 0.2 seconds per index, so the third object (p=2)
				// starts 0.4 seconds after the first.
				iTween.MoveTo (objectToMove[p], iTween.Hash(axisToMove,refObject[p].transform.position.x,"time",timeTravel,"delay",p*0.2f));
				}
				break;
				
			case "y":
				
				for(int p=0;p<objectToMove.Length;p++)
				{
					moveIndex=p;
					if(moveIndex==0){
						moveIndex=1;
					}
				iTween.MoveTo (objectToMove[p], iTween.Hash (axisToMove,refObject[p].transform.position.y,"time",timeTravel,"delay",p*0.2f));
				}
				break;
				
			case "z":

				for(int p=0;p<objectToMove.Length;p++)
				{
					moveIndex=p;
					if(moveIndex==0){
						moveIndex=1;
					}
				iTween.MoveTo (objectToMove[p], iTween.Hash (axisToMove,refObject[p].transform.position.z,"time",timeTravel,"delay",p*0.2f));
				}
				break;
				
			}
		
	}

}
