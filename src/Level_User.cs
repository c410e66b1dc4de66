using UnityEngine;

/// <summary>
/// Isdailychallenge is set when the finished user level was the daily challenge, so the
/// Userlevelcomplete screen shows the daily result.
/// </summary>
public class Level_User : MonoBehaviour {

	public static bool Isdailychallenge = false;
}
