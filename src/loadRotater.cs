/*
 * Spins a loading indicator each frame and shows the shared scene-loading progress as a
 * percentage, after fading in an optional background.
 */
using UnityEngine;

public class loadRotater : MonoBehaviour {
	
	public GameObject bg;
	public TextMesh loadingTxt;
	private AsyncOperation _asyc;
	
	public bool iscanvas=false;
	void Awake(){
		if(bg){
			iTween.FadeFrom(bg,iTween.Hash("a",0,"time",2,"delay",1));
		}

	}
	// Use this for initialization
	void Start () {
		loadingTxt.text = "0%";
	}
	
	// Update is called once per frame
	void Update () {
		// Turns 3 degrees per frame, not per second, so speed follows frame rate.
		transform.Rotate (Vector3.back * 3);
		if (loading.asyncObject != null) {
			// For example, a progress of 0.45 shows as 45%.
			mfAmount = loading.asyncObject.progress * 100; 
			loadingTxt.text = mfAmount + "%";
		} else {
			print("No instance");
		}
	}

	private float mfAmount;
	void loadingprogress(){
	}
}
