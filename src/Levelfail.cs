using UnityEngine;

/// <summary>
/// The fail screen of the legacy user-level scene, on the object "Levelfail"; Crashsetup enables it on
/// a crash.
/// </summary>
public class Levelfail : MonoBehaviour {
}
