using UnityEngine;

/// <summary>
/// The on-screen lean joystick. While it is enabled, the bikes read drag input as lean.
/// </summary>
public class JoyStickTest : MonoBehaviour {

	public static bool joystickActivated = false;

	void OnEnable () {
		joystickActivated = true;
	}

	void OnDisable () {
		joystickActivated = false;
	}
}
