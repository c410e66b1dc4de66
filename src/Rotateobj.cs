/*
 * Rotates the object about one local axis with iTween. With Isrotate it turns by Value in an
 * endless loop. Otherwise it swings between +Value and -Value indefinitely, with Rotate1 and
 * Rotate2 scheduling each other.
 */
using UnityEngine;

public class Rotateobj : MonoBehaviour {
	public string Loopis="**********Loopalways**********";
	public bool Isrotate;
	public float Timetofinish;
	public string Axisname="Z";
	public string Loopis2="***********Rotatealwyas******";
	public float Value;
	// Use this for initialization
	void Start () {
		if(Isrotate){
			iTween.RotateBy(gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.loop));
		}
		else{
			Rotate1();
		}
	}
	void Rotate1(){
		iTween.RotateTo(gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.pingPong));
		// Example: a Timetofinish of 1 retargets every 1.25 s, leaving a 0.25 s pause at each end.
		Invoke("Rotate2",Timetofinish+0.25f);
	}
	void Rotate2(){
		iTween.RotateTo(gameObject,iTween.Hash(""+Axisname,-Value,"time",Timetofinish,"easetype","Linear","islocal",true,"loopType",iTween.LoopType.pingPong));
		Invoke("Rotate1",Timetofinish+0.25f);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
