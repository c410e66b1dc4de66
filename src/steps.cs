/*
 * Five seconds after start, obj is set. After that, the first 2D collision on an object tagged
 * moveObj tweens objectToMove by xPos along x over 0.3 seconds.
 */
using UnityEngine;

public class steps : MonoBehaviour {
	
	public GameObject objectToMove;
	public float xPos;
	bool colOnce=true;
	Transform obj;
	// Use this for initialization
	void Start () {
		Invoke("aa",5);
	}
	void aa(){
		obj = objectToMove.transform;
		
	}
	void OnCollisionEnter2D(){
		if(colOnce && gameObject.tag == "moveObj" && obj!=null) {
			iTween.MoveTo(obj.gameObject,iTween.Hash("x",obj.position.x+xPos,"time",0.3,"delay",0,"easetype", "easeInQuad"));
			print ("move once");
			colOnce=false;
		}

	}
}
