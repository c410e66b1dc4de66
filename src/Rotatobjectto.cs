/*
 * Rotates the object to Anglevalue on one local axis after delayvalue seconds when Startnow runs.
 * With MoveX it also tweens x to Xamout using iTween defaults.
 */
using UnityEngine;

public class Rotatobjectto : MonoBehaviour {
	public string Axisname="z";
	public float Timetofinish=3;
	public float delayvalue;
	public float Xamout;
	public float Anglevalue;
	public bool MoveX;
	// Use this for initialization
	void Start () {
	
	}
	void Startnow(){
		Debug.Log("rotate?? ");
		iTween.RotateTo(gameObject,iTween.Hash(""+Axisname,Anglevalue,"time",Timetofinish,"delay",delayvalue,"easetype","Linear","islocal",true));
		if(MoveX){

			iTween.MoveTo(gameObject,iTween.Hash("x",Xamout));
		}
	}
}
