using UnityEngine;

/// <summary>
/// The finish-line blast. isfinished stays true from the bike reaching the finish until the next
/// ride starts (MainView.gotoTestScene clears it); while it is set the pause and edit buttons stay
/// hidden.
/// </summary>
public class Finishblast : MonoBehaviour {

	public static bool isfinished = false;

	void Awake () {
		isfinished = false;
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.name == "BikeCollisionBody") {
			isfinished = true;
		}
	}
}
