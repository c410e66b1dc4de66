using UnityEngine;

/// <summary>
/// Scrolls the row of level buttons sideways while the player drags. Slider moves along x between
/// maxLeft (last level in front) and 0 (first level in front); it waits until isReady, which the
/// button creators set once the buttons exist.
/// </summary>
public class SliderControllerNew : MonoBehaviour {

	public GameObject Slider;
	public bool isReady;
	public float maxLeft;

	bool mousedown;
	float inix;
	/// <summary>
	/// World units per screen pixel dragged.
	/// </summary>
	float dragSpeed = 0.02f;

	void Update () {
		if (!isReady)
			return;
		if (Input.GetMouseButtonDown(0)) {
			mousedown = true;
			inix = Input.mousePosition.x;
		}
		if (Input.GetMouseButtonUp(0)) {
			mousedown = false;
		}
		if (mousedown) {
			Vector3 pos = Slider.transform.position;
			pos.x = Mathf.Clamp(pos.x + (Input.mousePosition.x - inix) * dragSpeed, maxLeft, 0);
			Slider.transform.position = pos;
			inix = Input.mousePosition.x;
		}
	}
}
