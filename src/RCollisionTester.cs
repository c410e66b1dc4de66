using UnityEngine;

/// <summary>
/// 3D counterpart of CollisionTester2D, on the bike's 3D colliders; BikeUpgrade disables the
/// opponent's.
/// </summary>
public class RCollisionTester : MonoBehaviour {
}
