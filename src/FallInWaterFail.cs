using UnityEngine;

public class FallInWaterFail : MonoBehaviour 
{
	void Start () 
	{
	
	}
	/// <summary>
	/// Any collider entering is logged by the name of its root object.
	/// </summary>
	void OnTriggerEnter (Collider _enterTrig)
	{
		Debug.Log("Object Dropped: "+ _enterTrig.gameObject.transform.root.gameObject.name);
			if(_enterTrig.gameObject.CompareTag("Player"))
			{			
				// Same crash sequence as the other hazards: switch the body to 3D, then switch the
				// rider to physics.
				RBike.obj.ConvertBodyTo3D(0.5f);
				RBike.obj.ConvertAnimToPhyChar();
			}
	}
}
