using UnityEngine;

public class tsript : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		string s1 = "6285362";
		// Insert a '#'.
		string s2 = s1.Insert(6, "#");
		
		// The insert method returns the string.
		Debug.Log(s2);
	}

	// Update is called once per frame
	void Update () {
	}



	
}
