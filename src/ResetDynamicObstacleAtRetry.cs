/*
 * Snaps this object back to a stored local position when mb_posi is set, or otherwise to a stored
 * world rotation given as Euler angles.
 */
using UnityEngine;

public class ResetDynamicObstacleAtRetry : MonoBehaviour 
{
	public float xAxis = 0;
	public float yAxis = 0;
	public float zAxis = 0;
	public bool mb_posi = false;
	void Start ()
	{
	}
	public void ResetValue ()
	{
		if (mb_posi) 
		{
			gameObject.transform.localPosition = new Vector3( xAxis, yAxis , zAxis);
		}
		else
		{
			gameObject.transform.rotation = Quaternion.Euler (xAxis, yAxis , zAxis);
		}
	}
}
