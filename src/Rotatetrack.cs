using UnityEngine;
using System.Collections;

public class Rotatetrack : MonoBehaviour {

	public Transform parent;
	public string axisname;
	public float rotationvalue;
	public float tweentime;
	Quaternion startrot;
	// Use this for initialization
	void Start () {
	
		// startrot ends up holding the last child's rotation; the reset applies it to every child.
		foreach(Transform child in parent)
		{
			startrot=child.rotation;
		}
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag=="Rearwheel"){
			
			foreach(Transform child in parent)
			{
				// Every child of parent tweens the same axis to rotationvalue.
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
		foreach(Transform child in parent)
		{
		child.rotation=startrot;
		}
	}
}
