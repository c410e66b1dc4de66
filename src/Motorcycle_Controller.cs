using UnityEngine;

/// <summary>
/// Bike state shared by the legacy 3D scenes: crash is set when the rider hits something and
/// cleared by Crashsetup once the fail screen is up; isControllable goes false at the finish.
/// </summary>
public class Motorcycle_Controller : MonoBehaviour {

	public static bool crash = false;
	public static bool isControllable = true;
}
