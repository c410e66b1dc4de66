using UnityEngine;

/// <summary>
/// On the rider's and bike's 2D colliders: a hard contact with anything that is not part of a
/// bike crashes the player's bike. BikeUpgrade disables it on the opponent bike.
/// </summary>
public class CollisionTester2D : MonoBehaviour {

	void OnCollisionEnter2D(Collision2D col)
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
