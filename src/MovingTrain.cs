using UnityEngine;
using UnityEngine.UI;
public class MovingTrain : MonoBehaviour {
	public Vector3 val;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// Moves val per frame in local space; speed varies with frame rate.
		transform.Translate (val);
	}
}
