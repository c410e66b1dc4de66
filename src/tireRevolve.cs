using UnityEngine;

/// <summary>
/// Spins the object by a fixed Euler step each frame, so the spin rate depends on frame rate.
/// </summary>
public class tireRevolve : MonoBehaviour {
	public float _x,_y,_z;
	
	// Update is called once per frame
	void Update () 
	{
		transform.Rotate(new Vector3(_x,_y,_z));

	}
}
