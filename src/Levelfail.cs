using UnityEngine;

/// <summary>
/// The fail screen of the legacy user-level scene, on the object "Levelfail". The component starts
/// disabled; Crashsetup enables it on a crash, and enabling it shows the screen's parts (the
/// object's children).
/// </summary>
public class Levelfail : MonoBehaviour {

	void OnEnable () {
		foreach (Transform child in transform) {
			child.gameObject.SetActive(true);
		}
	}
}
