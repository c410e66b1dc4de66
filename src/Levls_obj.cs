using UnityEngine;

/// <summary>
/// Level prefabs: Levelsdata for the single-player levels, MultiPlayerWorldList for the
/// multiplayer worlds (world 3 first).
/// </summary>
public class Levls_obj : MonoBehaviour {

	public GameObject[] Levelsdata;
	public MultiPlayerPackage[] MultiPlayerWorldList;
}
