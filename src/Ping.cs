using UnityEngine;

public class Ping : MonoBehaviour {
	public string Axisname="y";
	public float Value=1;
	public float Timetofinish=1;
	// Use this for initialization
	void Start () {
		// Moves the chosen local axis to Value and back forever with an eased ping-pong; Axisname
		// must be an axis key iTween accepts.
		iTween.MoveTo(gameObject,iTween.Hash(""+Axisname,Value,"time",Timetofinish,"easetype",iTween.EaseType.easeOutSine,"islocal",true,"Looptype",iTween.LoopType.pingPong));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
