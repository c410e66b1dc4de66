/*
 * A body tagged Rearwheel hitting this object tweens every child of parent to rotationvalue on
 * axisname over tweentime. Ten seconds after the body leaves, each child snaps back to the world
 * rotation it had in Start.
 */
using UnityEngine;
using System.Collections;

public class Rotatetrack : MonoBehaviour {

	public Transform parent;
	public string axisname;
	public float rotationvalue;
	public float tweentime;
	Quaternion[] startrot;
	// Use this for initialization
	void Start () {
	
		// Each child's own start rotation, which the reset gives back to it.
		startrot=new Quaternion[parent.childCount];
		int i=0;
		foreach(Transform child in parent)
		{
			startrot[i++]=child.rotation;
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel"){
			
			foreach(Transform child in parent)
			{
				iTween.RotateTo(child.gameObject,iTween.Hash (axisname,rotationvalue,"time",tweentime, "easeType", "easeInOutQuad"));
			}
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
		int i=0;
		foreach(Transform child in parent)
		{
		// This relies on parent's children keeping the same count and order as in Start, since
		// index i pairs each child with its saved rotation.
		child.rotation=startrot[i++];
		}
	}
}
