using UnityEngine;

/// <summary>
/// Holds the level prefabs (the Levls_obj on LevelObj) and keeps them, and the level
/// instantiated under LevelObj, across scene loads.
/// </summary>
public class LevelLoader : MonoBehaviour {

	public static LevelLoader myScript;
	public GameObject LevelObj;

	void Awake()
	{
		// The first one is kept; another one in a reloaded scene removes itself.
		if (myScript && myScript != this)
		{
			Destroy(gameObject);
			return;
		}
		myScript = this;
		DontDestroyOnLoad(gameObject);
	}
}
