using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// While a piece is the one marked moving, casts short rays from its two end points and logs any
/// neighbour tagged oponents within snapGap. Nothing is moved.
/// </summary>
public class snapper : MonoBehaviour {
	/// <summary>
	/// Shared by every snapper; each Start adds its ch1 and ch2, and OnDestroy takes them out.
	/// </summary>
	public static List<GameObject> allOthers = new List<GameObject>();
	/// <summary>
	/// Only the snapper whose own object equals this field casts rays.
	/// </summary>
	public static GameObject iammoving;
	public GameObject ch1,ch2;
	/// <summary>
	/// Sets the length in world units for both the casts and the debug lines.
	/// </summary>
	private int snapGap=10;
	RaycastHit rayHit;
	Ray myrayLeft,myrayRight,myrayTop,myrayDown;
	// Use this for initialization
	void Start () {
		allOthers.Add(ch1);
		allOthers.Add(ch2);
	}

	void OnDestroy () {
		allOthers.Remove(ch1);
		allOthers.Remove(ch2);
	}
	
	// Update is called once per frame
	void Update () {
		if(iammoving!=null && iammoving==this.gameObject){
			print("Iam alive..."+iammoving.name +" ");

			// The left, up and down rays start at ch1, and the right ray starts at ch2. ch2 also
			// gets up and down debug lines but no casts.
			myrayLeft=new Ray(ch1.transform.position , Vector3.left);
			myrayRight=new Ray(ch2.transform.position , Vector3.right);
			myrayTop=new Ray(ch1.transform.position , Vector3.up);
			myrayDown=new Ray(ch1.transform.position , Vector3.down);
			Debug.DrawRay(ch1.transform.position , Vector3.left * snapGap);
			Debug.DrawRay(ch1.transform.position , Vector3.up * snapGap);
			Debug.DrawRay(ch1.transform.position , Vector3.down * snapGap);
			// Physics.Raycast reports the nearest 3D collider within 10 units and overwrites the
			// shared rayHit on each call.
			if(Physics.Raycast(myrayLeft , out rayHit , snapGap)){
				if(rayHit.collider.tag=="oponents"){
					print("Near Left..=="+rayHit.collider.name);
				}
			}
			if(Physics.Raycast(myrayTop , out rayHit , snapGap)){
				if(rayHit.collider.tag=="oponents"){
					print("Near TOP..=="+rayHit.collider.name);
				}
			}
			if(Physics.Raycast(myrayDown , out rayHit , snapGap)){
				if(rayHit.collider.tag=="oponents"){
					print("Near Down..=="+rayHit.collider.name);
				}
			}
			Debug.DrawRay(ch2.transform.position , Vector3.right * snapGap);
			Debug.DrawRay(ch2.transform.position , Vector3.up * snapGap);
			Debug.DrawRay(ch2.transform.position , Vector3.down * snapGap);
			if(Physics.Raycast(myrayRight , out rayHit , snapGap)){
				if(rayHit.collider.tag=="oponents"){
					print("Near Right..=="+rayHit.collider.name);
				}
			}
		}
	}
}
