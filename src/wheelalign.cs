/*
 * Keeps a visual wheel on its WheelCollider. Each frame it casts down over suspension travel plus
 * radius and sits the wheel one radius above the hit, or at full extension when nothing is hit. It
 * then spins the wheel from the collider's rpm.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {
	float rotationvalue;
	public	WheelCollider corresponding;


	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () 
	{
		RaycastHit hit;
		Vector3 ColliderCenterPoint = corresponding.transform.TransformPoint( corresponding.center );

		if ( Physics.Raycast (ColliderCenterPoint, -corresponding.transform.up, out hit, corresponding.suspensionDistance + corresponding.radius) ) {
			transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
		} else {
			transform.position = ColliderCenterPoint - (corresponding.transform.up * corresponding.suspensionDistance);
		}


		// rpm times 6 gives degrees per second, because 360 degrees over 60 seconds is 6. At 100
		// rpm the wheel turns 600 degrees per second.
		rotationvalue += corresponding.rpm * 6f * Time.deltaTime;

		transform.rotation = corresponding.transform.rotation * Quaternion.Euler(rotationvalue, corresponding.steerAngle, 0);
	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject){
			// Any object that collides with the wheel is parented to it and moves with it from
			// then on.
			col.transform.parent=transform;
		}
	}
}
