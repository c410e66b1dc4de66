using UnityEngine;

/// <summary>
/// The level chosen for the race scene (levelToLoad) and the level object built for it (gob),
/// which the menu removes when it opens.
/// </summary>
public class LevelsManager : MonoBehaviour {

	public static GameObject gob;
	public static int levelToLoad;
}
