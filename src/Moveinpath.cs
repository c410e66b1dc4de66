/*
 * Moves the object when Startnow runs. By default it follows a named iTween path over
 * Timetofinish. In point mode it rises by Heightvalue, glides to Pointmove's position, and later
 * re-arms the trigger found under its parent.
 */
using UnityEngine;

public class Moveinpath : MonoBehaviour {
	public GameObject Triggerobj;
	public float Timetofinish=3;
	public GameObject Pointmove;
	public string Moveposstring="***********To move multiplepos ";
	public Vector3[] Movepos;
	public float Heightvalue=2;
	public bool Ismove;
	public string Pathstring;
	/// <summary>
	/// Picks the first Checktriggeraction under the parent as the trigger to reset.
	/// </summary>
	void Start () {
		if(transform.parent.GetComponentInChildren<Checktriggeraction>()){
			Triggerobj=transform.parent.GetComponentInChildren<Checktriggeraction>().gameObject;
		}
	}
	public void Startnow(){
		if(!Ismove){
			iTween.MoveTo(gameObject,iTween.Hash("Path",iTweenPath.GetPath(""+Pathstring),"time",Timetofinish,"islocal",true,"easetype",iTween.EaseType.linear));
		}
		else{
			if(!Pointmove)
			{
				return;
			}
			iTween.MoveTo(gameObject,iTween.Hash("y",transform.localPosition.y+Heightvalue,"time",0.15,"easetype","Linear","islocal",true));
			// The 0.15 s delay starts this move once the rise ends.
			iTween.MoveTo(gameObject,iTween.Hash("position",Pointmove.transform.position,"time",Timetofinish,"delay",0.15,"easetype","Linear","islocal",false));
			// The trigger is re-armed at most Movepos.Length - 1 times. Movepos is read only for
			// its length.
			if(Count<Movepos.Length-1){
				Count++;
				Invoke("Resettrigger",Timetofinish+0.15f);
			}
		}
	}
	void Resettrigger(){
		if(Triggerobj){
			Triggerobj.SendMessageUpwards("Reset",SendMessageOptions.DontRequireReceiver);
		}
	}
	int Count;
}
