using UnityEngine;

/// <summary>
/// Only logs when something enters its trigger.
/// </summary>
public class came : MonoBehaviour {

	public Transform hero;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	void OnTriggerEnter( Collider other)
	{
		print("arj");
	}
}
