using UnityEngine;

public class Cardrifting : MonoBehaviour {

	/// <summary>
	/// Holds drift points and time; the drift method is empty.
	/// </summary>
	public GameObject[] Movepoints;
	public float Timetodrift= 5f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Makecardrift()
	{
	}
}
