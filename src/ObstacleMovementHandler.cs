/*
 * Runs a movement or rotation on this obstacle from scene start, and hands a player who touches it
 * to RBike's crash calls. Start waits mf_Delay seconds in a coroutine, then starts one iTween
 * chosen by enum_moveType. The Rotate type with mb_Zaxis set is driven from Update instead. Move
 * and to-and-fro rotation use X when mb_Xaxis is set and Y otherwise; mb_Zaxis only matters for
 * Rotate.
 */
using UnityEngine;
using System.Collections;
public class ObstacleMovementHandler : MonoBehaviour
{
		public MovementType enum_moveType;
		public float mf_toValue = 0f;
		public float mf_timeValue;
		public float mf_Delay = 0f;
		public bool mb_Xaxis = false;
		public bool mb_Zaxis = false;
		public iTween.EaseType easetype;
		public iTween.LoopType looptype; 
		void Start ()
		{		
				if (enum_moveType == MovementType.MoveTo) {
						StartCoroutine(MoveObject (mf_Delay));
				} else if (enum_moveType == MovementType.RotateToAndFro) {
						StartCoroutine(RotateObject (mf_Delay));
				} else if (enum_moveType == MovementType.Rotate && !mb_Zaxis) {
						StartCoroutine(RotateContinue (mf_Delay));
				}
		}
		void Update ()
		{				 
				if (enum_moveType == MovementType.Rotate && mb_Zaxis) {					
						// Transform.Rotate turns about local z here, at a fixed 10 degrees per
						// second, whatever mf_toValue and mf_timeValue are.
						transform.Rotate (Vector3.forward * Time.deltaTime * 10);
				}
				
		}
		private IEnumerator MoveObject (float _delay)
		{		
				yield return new WaitForSeconds (_delay);
				if (mb_Xaxis) {
						iTween.MoveTo (gameObject, iTween.Hash ("x", mf_toValue, 
						            "time", mf_timeValue, "easetype", easetype, "looptype", looptype, "islocal", true));
				} else {
						iTween.MoveTo (gameObject, iTween.Hash ("y", mf_toValue, 
						            "time", mf_timeValue, "easetype", easetype, "looptype", looptype, "islocal", true));
				}
		}
		private IEnumerator RotateObject (float _delay)
		{
				yield return new WaitForSeconds (_delay);
				if (mb_Xaxis) {
						iTween.RotateTo (gameObject, iTween.Hash ("x", mf_toValue, 
                "time", mf_timeValue, "easetype", easetype, "looptype", looptype));
				} else {
						iTween.RotateTo (gameObject, iTween.Hash ("y", mf_toValue, 
                "time", mf_timeValue, "easetype", easetype, "looptype", looptype));
				}								
		}
		private IEnumerator RotateContinue (float _delay)
		{
				yield return new WaitForSeconds (_delay);
				if (mb_Xaxis) {
						// RotateAdd does not loop, so its OnComplete calls RotateContinueFunction,
						// which starts this coroutine again with no delay. An mf_toValue of 90 and
						// an mf_timeValue of 2 give 90 degrees every 2 seconds without end. The
						// looptype field is not used here.
						iTween.RotateAdd (gameObject, iTween.Hash ("x", mf_toValue, 
                                                           "time", mf_timeValue, "easetype", easetype, "OnComplete", "RotateContinueFunction", "OnCompleteTarget", this.gameObject, "islocal", true));				
				}
				
				else {
						iTween.RotateAdd (gameObject, iTween.Hash ("y", mf_toValue, 
                                                           "time", mf_timeValue, "easetype", easetype, "OnComplete", "RotateContinueFunction", "OnCompleteTarget", this.gameObject, "islocal", true));
				}
				
				
				
		}
		private void RotateContinueFunction ()
		{
				StartCoroutine(RotateContinue (0f));
		}
		
		void OnTriggerEnter (Collider _enterTrig)
{
		// Objects tagged DontFailObject never fail the player; the 2D handler also spares objects
		// tagged starr.
		if(gameObject.CompareTag("DontFailObject"))
		{
			return;
		}
				if (_enterTrig.gameObject.CompareTag ("Player")) {					
                RBike.obj.ConvertBodyTo3D(0.5f);
						RBike.obj.ConvertAnimToPhyChar ();
				}
		
				if (_enterTrig.gameObject.CompareTag ("Opponent")) {						
						
				}

		}
		void OnTriggerEnter2D (Collider2D _enterTrig2D)
		{
		if(gameObject.CompareTag("DontFailObject") || gameObject.CompareTag("starr"))
		{
			return;
		}
				if (_enterTrig2D.gameObject.CompareTag ("Player")) {
			RBike.obj.ConvertBodyTo3D(0.5f);
						RBike.obj.ConvertAnimToPhyChar ();		
				}
				if (_enterTrig2D.gameObject.CompareTag ("Opponent")) {
						
				}
		}
}
