/*
 * Breaks an object apart. Pressing Space, or a collider tagged Frontwheel entering the trigger,
 * starts a coroutine. After one second it gives each direct child of blastobj a light Rigidbody,
 * enables the child's collider, pushes the child with an explosion force and spawns a blast effect
 * there that is destroyed after one second.
 */
using UnityEngine;
using System.Collections;

public class enablerigids : MonoBehaviour {


	public Transform blastobj;
	public Transform blasteffect;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Space))
		{	
			StartCoroutine(waitforblast());
		}
	}

	void OnTriggerEnter( Collider col)																	
	{
		if(col.gameObject.tag == "Frontwheel")
		{
			StartCoroutine(waitforblast());
		}
	}

	IEnumerator waitforblast()
	{
		yield return new WaitForSeconds(1f);
		
		// Iterating a Transform visits only its direct children. Each child must already have a
		// Collider, because GetComponent<Collider> is used without a check.
		foreach(Transform o in blastobj)
		{
			
			Destroy(Instantiate(blasteffect.gameObject,o.transform.position,o.transform.rotation),1f);
			
			o.gameObject.AddComponent<Rigidbody>();
			o.gameObject.GetComponent<Rigidbody>().mass = .1f;
			o.gameObject.GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
			o.gameObject.GetComponent<Collider>().enabled = true;
			// Force 50 comes from the world point (0,0,-1) with radius 1000, so any child within
			// that distance is pushed.
			o.gameObject.GetComponent<Rigidbody>().AddExplosionForce(50f,Vector3.back,1000,10000f);
		}
	}
}
