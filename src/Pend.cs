using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class Pend : MonoBehaviour { 

	public float angle = -40.0f;
	public float speed = 1.5f; //for the floating effect
	public float frictionFactor = 0.999f;
	public Vector3 Angles = new Vector3(0,0,0);
	public float factor = 1.0f; //To change how hight it goes
	Quaternion qStart, qEnd;
	public GameObject pendTrigger;

	// Use this for initialization
	void Start () {
		//Set up the rotation from where to where we want to go
		qStart = Quaternion.AngleAxis(angle,Angles);
		qEnd = Quaternion.AngleAxis(-angle,Angles);
	}
	// Update is called once per frame
	void Update () {
		//It uses the math sin to make the bounce motion. It turns the value properly to go from one angle to another. 
		//Adding also how to tweak the floating effect.

		if (pendTrigger) {
			// With a pendTrigger set, the swing waits for the static flag any wheel hit sets.
			if(pendulumTrigger.canMovePend){
				
				// With factor 1 the blend runs 0 to 1: sin -1 gives qStart, sin 1 gives qEnd.
				transform.rotation = Quaternion.Lerp (qStart, qEnd, (Mathf.Sin (Time.time * speed) * factor + 1.0f) / 2.0f);
				
			}
		}
		else{
			
			transform.rotation = Quaternion.Lerp (qStart, qEnd, (Mathf.Sin (Time.time * speed) * factor + 1.0f) / 2.0f);

		}

	}
}
