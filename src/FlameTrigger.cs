/*
 * Cycles a flame on and off for as long as the object runs. FlameOn turns the particles and the
 * death collider on for mf_DelayInFire seconds, then off for the same time, then starts itself
 * again, so a delay of 2 gives a 4 second cycle. A player who touches the collider while it is on
 * is handed to RBike's crash calls.
 */
using UnityEngine;
using System.Collections;
public class FlameTrigger : MonoBehaviour
{
	public ParticleSystem part_flameEffect = null;
	public float mf_DelayInFire;
	public BoxCollider2D box_colDeath = null;
		
		void Start ()
		{
				box_colDeath = gameObject.GetComponent<BoxCollider2D> ();
				// Stopped before FlameOn's first step calls Play, so the flame shows while the death
				// collider is on.
				part_flameEffect.Stop ();
				StartCoroutine (FlameOn (mf_DelayInFire));
		}
		void OnTriggerEnter2D (Collider2D _enterTrig)
		{
				if (_enterTrig.gameObject.CompareTag ("Player")) {						
						RBike.obj.ConvertBodyTo3D (0.5f);
						RBike.obj.ConvertAnimToPhyChar ();
				}	
		}
		IEnumerator FlameOn (float _delay)
		{
				part_flameEffect.Play ();
				box_colDeath.enabled = true;
				Debug.Log ("Before Yield");
				yield return new WaitForSeconds (_delay);
				box_colDeath.enabled = false;
				part_flameEffect.Stop (); 
				Debug.Log ("After Yield");
				yield return new WaitForSeconds (_delay);
				StartCoroutine (FlameOn (mf_DelayInFire));
		}
}
