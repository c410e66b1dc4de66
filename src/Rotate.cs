/*
 * Spins the object about its local x, y or z axis, chosen by _myAxis, at speed degrees per second.
 * For example, a speed of 100 turns it 100 degrees each second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	
	public enum Axis {
		x,y,z
	}
	public Axis _myAxis;
	
	public float speed = 100.0f;	
	
	Vector3 angle;
	
	// Use this for initialization
	void Start () {
		angle = transform.localEulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(_myAxis == Axis.x){	
			transform.Rotate(Vector3.right * speed * Time.deltaTime);
		}else if(_myAxis == Axis.y){
			transform.Rotate(Vector3.up * speed * Time.deltaTime);
		}else if(_myAxis == Axis.z){
			transform.Rotate(Vector3.forward *speed * Time.deltaTime);
		}
	}
}
