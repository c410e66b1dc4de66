/*
 * Loading screen: fades two objects with iTween, spins this object every frame and animates a
 * dotted label on a repeating timer.
 */
using UnityEngine;

public class BribeviaLoading : MonoBehaviour {

	public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	void Awake () 
	{
		loadingTxt.text = "Loading.";
		iTween.FadeTo (plystore, iTween.Hash ("a", 0, "time", 1.5, "delay", 0));
		iTween.FadeFrom (timuzlogo, iTween.Hash ("a", 0, "time", 2, "delay", 2));
		InvokeRepeating ("loadingprogress", 1f, 0.5f);
	}


	void Update () {
		transform.Rotate (Vector3.back * 3);
	}

	void loadingprogress ()
	{
		loadingTxt.text = loadingTxt.text + ".";
		// The label starts at eight characters, so the third added dot makes eleven and resets it;
		// at most three dots show.
		if (loadingTxt.text.Length > 10) {
			loadingTxt.text = "Loading.";
		}
	}
}
