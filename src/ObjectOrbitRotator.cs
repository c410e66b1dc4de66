using UnityEngine;

/// <summary>
/// Turns the shown object about its y axis while the player drags across the screen.
/// </summary>
public class ObjectOrbitRotator : MonoBehaviour {

	float rotateSpeed = 0.5f;
	float lastX;

	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			lastX = Input.mousePosition.x;
		}
		if (Input.GetMouseButton(0)) {
			// Dragging right turns the object to the right.
			transform.Rotate(0, (lastX - Input.mousePosition.x) * rotateSpeed, 0);
			lastX = Input.mousePosition.x;
		}
	}
}
