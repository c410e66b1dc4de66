using UnityEngine;

/// <summary>
/// The on-screen lean joystick. While joystickActivated is set, the bikes read drag input as lean.
/// </summary>
public class JoyStickTest : MonoBehaviour {

	public static bool joystickActivated = false;
}
