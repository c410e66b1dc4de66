using UnityEngine;

public class dummyClass : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Logs 55.
		print(FindDifference(68,13));
	}
	
	public decimal FindDifference ( int nr1, int nr2 )
	{
		return Mathf.Abs(nr1 - nr2 );
	}
	// Update is called once per frame
	void Update () {
	
	}
}
