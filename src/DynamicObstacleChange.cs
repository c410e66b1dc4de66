/*
 * Moves or rotates this object's parent once the player enters its trigger, through either the 3D
 * or the 2D callback. Both callbacks check the Player tag and pick a private method from
 * enum_moveType. Each method starts a new iTween on the parent, using the shared target value,
 * duration, easing and loop fields. The axis flags are tested X first, then Z, with Y as the
 * fallback, so setting both X and Z acts as X.
 */
using UnityEngine;
public class DynamicObstacleChange : MonoBehaviour
{	
	public MovementType enum_moveType;
	public float mf_toValue = 0f;
	public float mf_timeValue;
	public bool mb_Xaxis = false;
	public bool mb_Zaxis = false;
	public iTween.EaseType easetype;
	public iTween.LoopType looptype; 
	/// <summary>
	/// Read from the parent in Start, so this object must have a parent. Only MoveObject's Z branch
	/// uses it.
	/// </summary>
	private Rigidbody2D rgb_obstacle = null;		
		void Start ()
		{
				rgb_obstacle = gameObject.transform.parent.gameObject.GetComponent<Rigidbody2D> ();
		}
		private void MoveObject ()
		{
				if (mb_Xaxis) {
						// With islocal set, an mf_toValue of 3 sends the parent's local x to 3
						// over mf_timeValue seconds.
						iTween.MoveTo (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("x", mf_toValue, 
						            "time", mf_timeValue, "easetype", easetype, "looptype", looptype, "islocal", true));
				} else if (mb_Zaxis) {
						// For Z nothing is tweened: mf_toValue is passed to the parent's body as
						// torque, and the time, easing and loop fields are ignored.
						rgb_obstacle.AddTorque (mf_toValue);
				} else {
						iTween.MoveTo (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("y", mf_toValue, 
						            "time", mf_timeValue, "easetype", easetype, "looptype", looptype, "islocal", true));
				}
		}
		private void RotateObject ()
		{
				if (mb_Xaxis) {
						iTween.RotateTo (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("x", mf_toValue, 
                 "time", mf_timeValue, "easetype", easetype, "looptype", looptype));
				} else if (mb_Zaxis) {
						iTween.RotateTo (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("z", mf_toValue, 
                 "time", mf_timeValue, "easetype", easetype, "looptype", looptype));
				} else {
						iTween.RotateTo (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("y", mf_toValue, 
                 "time", mf_timeValue, "easetype", easetype, "looptype", looptype));
				}	 						
		}
		private void RotateContinue ()
		{
				if (mb_Xaxis) {
						// RotateAdd takes no looptype and adds to the current angle, so each
						// player entry turns the parent a further mf_toValue degrees.
						iTween.RotateAdd (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("x", mf_toValue, 
            "time", mf_timeValue, "easetype", easetype));
				} else if (mb_Zaxis) {
						iTween.RotateAdd (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("z", mf_toValue, 
            "time", mf_timeValue, "easetype", easetype));
				} else {
						iTween.RotateAdd (gameObject.gameObject.transform.parent.gameObject, iTween.Hash ("y", mf_toValue, 
            "time", mf_timeValue, "easetype", easetype));
				}
		}
		
		void OnTriggerEnter (Collider _enterTrig)
{
				if (_enterTrig.gameObject.CompareTag ("Player")) {						
						if (enum_moveType == MovementType.MoveTo) {
								MoveObject ();
						} else if (enum_moveType == MovementType.RotateToAndFro) {
								RotateObject ();
						} else if (enum_moveType == MovementType.Rotate) {
								RotateContinue ();
						}
				}
		}
		void OnTriggerEnter2D (Collider2D _enterTrig2D)
		{
				if (_enterTrig2D.gameObject.CompareTag ("Player")) {
						if (enum_moveType == MovementType.MoveTo) {
								MoveObject ();
						} else if (enum_moveType == MovementType.RotateToAndFro) {
								RotateObject ();
						} else if (enum_moveType == MovementType.Rotate) {
								RotateContinue ();
						}
				}
		}
}
