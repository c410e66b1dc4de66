/*
 * Swings the object back and forth on x between its starting angle and mf_swingValue, each leg
 * taking mf_swingTime seconds, and hands a player who touches its 3D trigger to RBike's crash
 * calls.
 */
using UnityEngine;
public class HammerSwing : MonoBehaviour
{
		public float mf_swingValue;
		public float mf_swingTime;	
		void Start ()
		{		
				SwingHammer ();			
		}
		private void SwingHammer ()
		{
				iTween.RotateTo (gameObject, iTween.Hash ("x", mf_swingValue, "time", mf_swingTime, "easetype", 
            iTween.EaseType.easeInOutSine, "looptype", iTween.LoopType.pingPong));	
		}
		void OnTriggerEnter (Collider _enterTrig)
		{
				if (_enterTrig.gameObject.CompareTag ("Player")) {					
                                                RBike.obj.ConvertBodyTo3D (0.5f);
						RBike.obj.ConvertAnimToPhyChar ();
				}
		}
}
