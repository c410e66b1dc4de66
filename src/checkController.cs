using UnityEngine;

/// <summary>
/// Clears the shared selection whenever one of these starts.
/// </summary>
public class checkController : MonoBehaviour
{
	public static GameObject gameObjectSelected;
	// Use this for initialization
	void Start ()
	{
		gameObjectSelected = null;
	}
}
