/*
 * Makes a platform collapse after the rear wheel leaves it and later restores it. Leaving contact
 * spawns a short-lived blast and starts a coroutine that turns physics on, then puts the saved
 * pose back with physics off.
 */
using UnityEngine;
using System.Collections;

public class Bridge : MonoBehaviour {
	private Vector3 startpos;
	private Vector3 effectpos;
	private Quaternion startrot;
	public GameObject effect;
    public GameObject Blast;
	// Use this for initialization
	void Start () {
		startpos=transform.position;
		startrot=transform.rotation;
		effectpos=effect.transform.position;
		effect.gameObject.SetActive(false);
	}

	void  OnCollisionExit ( Collision col){
		if(col.gameObject.tag=="Rearwheel"){
			StartCoroutine(waitforblast());
			// The Blast copy is destroyed after 1.25 s. The effect object stays hidden and only
			// supplies the spawn point.
			Destroy(Instantiate(Blast,effectpos,Quaternion.identity),1.25f);
		}
	}
	IEnumerator waitforblast (){
		yield return new WaitForSeconds(0.1f);
		GetComponent<Rigidbody>().useGravity = true;
		GetComponent<Rigidbody>().isKinematic=false;
		// With the next wait, the platform stays loose for 6.3 s and resets 6.4 s after the wheel
		// leaves. Each exit starts its own coroutine.
		yield return new WaitForSeconds(1.3f);
		
		yield return new WaitForSeconds(5);
		transform.position=startpos;
		transform.rotation=startrot;
		GetComponent<Rigidbody>().isKinematic=true;
		GetComponent<Rigidbody>().useGravity=false;
	}

}
