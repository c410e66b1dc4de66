using UnityEngine;

/// <summary>
/// runWithOutStop is false while the update popup holds the start flow and true otherwise.
/// </summary>
public class Premenu : MonoBehaviour {

	public static bool runWithOutStop = true;
}
