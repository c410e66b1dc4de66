/*
 * On start, remaps the object's x position through UIResolutionSet and optionally rescales it to
 * suit the screen.
 */
using UnityEngine;

public class adjustToScreen : MonoBehaviour
{
	
	public bool ShouldScale = false;
	public bool scalexy = false;
	void Awake(){
		}
	// Use this for initialization
	void  Start (){
		transform.position = new Vector3 (UIResolutionSet.newPosX (transform.position.x), transform.position.y, transform.position.z);
	
		// ShouldScale scales x alone and takes priority over scalexy, which scales x and y with
		// the same function.
		if (ShouldScale) {
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x),transform.localScale.y, transform.localScale.z);
		}
		else if (scalexy) {
			transform.localScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x),UIResolutionSet.newScaleValue(transform.localScale.y), transform.localScale.z);
		}
	}
	
	// Update is called once per frame
	void  Update (){
	}
}
