/*
 * When Startnow runs, tweens the object in local space to Valuetomove on one named axis after
 * delayvalue seconds.
 */
using UnityEngine;

public class Simplemove : MonoBehaviour {
	public string Axisname="x";
	public float Valuetomove;
	public float delayvalue;
	public float timetofinish=1;
	// Use this for initialization
	void Start () {
	
	}
	public void Startnow(){
		iTween.MoveTo(gameObject,iTween.Hash(""+Axisname,Valuetomove,"time",timetofinish,"delay",delayvalue,"islocal",true));
	}

}
