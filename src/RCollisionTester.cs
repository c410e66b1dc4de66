using UnityEngine;

/// <summary>
/// 3D counterpart of CollisionTester2D, on the bike's 3D colliders.
/// </summary>
public class RCollisionTester : MonoBehaviour {

	void OnCollisionEnter(Collision col)
	{
		// Unity sends collision messages to disabled scripts too.
		if (!enabled || !RBike.obj || Menu_BikeMaster.goingtoFail || GameController.isLevelCompleted)
			return;
		if (col.gameObject.CompareTag("Player") || col.gameObject.CompareTag("Opponent"))
			return;
		RBike.obj.ConvertBodyTo3D(0.5f);
		RBike.obj.ConvertAnimToPhyChar();
	}
}
