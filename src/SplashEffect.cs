/*
 * Spawns splash effects while this object is in water and the bike is moving fast. Entering water
 * above speed 5 starts SplashDelay, which spawns a splash only above speed 10. It then checks
 * again every second until the object leaves the water or the bike drops to 10 or below.
 */
using UnityEngine;
using System.Collections;
public class SplashEffect : MonoBehaviour 
{
	public GameObject prefab_splash = null;
	private Coroutine coroutine_ref = null;
	private Rigidbody2D rgb_bike=null;
	private bool b_out = false;
	void Start () {
		
		rgb_bike = RBike.obj.gameObject.GetComponent<Rigidbody2D>();
	}
	
	void OnTriggerEnter (Collider _enterTrig)
	{
		b_out = false;
		if(_enterTrig.gameObject.CompareTag("Water"))
		{
			if(rgb_bike.velocity.magnitude > 5f)
			{
				coroutine_ref = StartCoroutine(SplashDelay(0f));
			}			
		}
	}
	void OnTriggerExit (Collider _exitTrig)
	{
		if(_exitTrig.gameObject.CompareTag("Water"))
		{
			b_out = true;
			if(coroutine_ref != null)
			{
				StopCoroutine(coroutine_ref);
			}
		}
	}
	IEnumerator SplashDelay (float _delay)
	{
		yield return new WaitForSeconds(_delay);
		if(!b_out)
		{
			if(rgb_bike.velocity.magnitude > 10f)
			{
				Instantiate(prefab_splash,transform.position,Quaternion.identity);
				coroutine_ref = StartCoroutine(SplashDelay(1f));
			}			
		}
	}
}
