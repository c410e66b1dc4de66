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
	
		if (ShouldScale) {
			Vector3 _newScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x),transform.localScale.y, transform.localScale.z);
			transform.localScale = _newScale;
		}
		else if (scalexy) {
			Vector3 _newScale = new Vector3(UIResolutionSet.newScaleValue(transform.localScale.x),UIResolutionSet.newScaleValue(transform.localScale.y), transform.localScale.z);
			transform.localScale = _newScale;
		}
	}
	
	// Update is called once per frame
	void  Update (){
	}
}
