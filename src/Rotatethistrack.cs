/*
 * When a body tagged Rearwheel hits it, this object's rotation on the axis named by axisname
 * tweens to rotationvalue over tweentime. Ten seconds after that body leaves, the object snaps
 * back to the rotation saved in Start.
 */
using UnityEngine;
using System.Collections;

public class Rotatethistrack : MonoBehaviour {

	public string axisname;
	public float rotationvalue;
	public float tweentime;
	Quaternion startrot;
	// Use this for initialization
	void Start () {
		
		startrot=transform.rotation;
	}

	void OnCollisionEnter(Collision col)
	{
		    if(col.gameObject.tag=="Rearwheel"){

			iTween.RotateTo(gameObject,iTween.Hash (axisname,rotationvalue,"time",tweentime, "easeType", "easeInOutQuad"));
		}
	}

	void OnCollisionExit(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel")
		{
			StartCoroutine(waitforreset());
		}
	}

	IEnumerator waitforreset()
	{
		yield return new WaitForSeconds(10);

		transform.rotation=startrot;
	}

}
