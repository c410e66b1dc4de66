/*
 * Blinks the object found by this object's name with an endless iTween fade chain: fade out after
 * 0.1 s, tweenagain fades in, tweenagain2 fades out again and calls tweenagain. Start also
 * publishes the instance in mee and records its y and a point 0.04 below it.
 */
using UnityEngine;

public class tweenTexture : MonoBehaviour {
	private float yLimit=0.04f;
	private float moveto;
	public float actualPos;
	public static tweenTexture mee;
	bool moveUp;
	// Use this for initialization
	void Start () {
		mee = this;
		moveto=base.transform.position.y-yLimit;
		print (" move "+moveto);
		actualPos=base.transform.position.y;
		print (" actualPoas "+actualPos);
		iTween.FadeTo(GameObject.Find(base.name), iTween.Hash("alpha",0,"time",0.2,"delay",0.1,"easetype","easeOutExpo","OnComplete","tweenagain"));
	}
	
	// Update is called once per frame
	void Update () {
	}
	void tweenagain(){
		iTween.FadeTo(GameObject.Find(base.name), iTween.Hash("alpha",1,"time",0.2f,"delay",0.1f,"easetype","easeOutExpo","OnComplete","tweenagain2"));
		}
	void tweenagain2(){
		iTween.FadeTo(GameObject.Find(base.name), iTween.Hash("alpha",0,"time",0.2f,"delay",0,"easetype","easeOutExpo","OnComplete","tweenagain"));
	}

}
