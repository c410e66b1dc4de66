/*
 * Places the wheel the same way, with a raycast from the WheelCollider centre, but spins it about
 * z with steering offset by 90 degrees. The static isair reports whether the collider has no
 * ground contact.
 */
using UnityEngine;

public class wheelalignment : MonoBehaviour {
	float rotationvalue;
	public WheelCollider corresponding;
	WheelHit groundHit;
	public static bool isair;
	// Use this for initialization
	void Start () 
	{
		
		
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
		
		
		rotationvalue += corresponding.rpm * 6f * Time.deltaTime;
		
		// The spin is negated on z, so a positive rpm turns the mesh the opposite way about that
		// axis.
		transform.rotation = corresponding.transform.rotation * Quaternion.Euler(0, corresponding.steerAngle-90, -rotationvalue);
		// isair is static, so with several instances the last one updated in a frame sets its
		// value.
		if(corresponding.GetGroundHit(out groundHit)){
			isair=false;
		}else{
			isair=true;

		}
	}
}
