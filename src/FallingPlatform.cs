/*
 * Shakes the platform once when a collider tagged BikeFallTrig hits it, then iTween's completion
 * callback drops it by mf_moveAddValue along y.
 */
using UnityEngine;
public class FallingPlatform : MonoBehaviour
{
		public float mf_moveAddValue;
		public float mf_moveTime;
	private bool mb_fall = false;
		
		void Start ()
		{		
				mb_fall = false;
		}
		void OnCollisionEnter2D (Collision2D _enterCol)
		{
				if (_enterCol.gameObject.CompareTag ("BikeFallTrig") && !mb_fall) {
						mb_fall = true;
						iTween.ShakePosition (gameObject, iTween.Hash ("y", 0.15f, "Time", 0.25f, 
						            "Easetype", iTween.EaseType.linear, "OnComplete", "FallNow", "OnCompleteTarget", this.gameObject));
				}
		}
		/// <summary>
		/// Reached only by name through the OnComplete entry, so renaming it stops the fall.
		/// </summary>
		private void FallNow ()
		{
				iTween.MoveAdd (gameObject, iTween.Hash ("y", mf_moveAddValue, "Time", 1, "Easetype", iTween.EaseType.easeInSine, "delay", 0.25f));
		}
}
