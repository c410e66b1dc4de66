using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level page: its level buttons (LevelDetails_m, in level order) and the player's profile
/// picture, which marks the chosen level.
/// </summary>
public class LevelSelectionManager_m : MonoBehaviour {

	public static LevelSelectionManager_m Instance;
	public LevelDetails_m[] LevelButtons;
	public Image LevelProfilePic;

	void Awake()
	{
		Instance = this;
	}

	void OnEnable()
	{
		if (UI_mananger_m.Instance)
		{
			LevelProfilePic.sprite = UI_mananger_m.Instance.ProfileImages[PlayerPrefs.GetInt(StaticVariables_m.ProfilePicNo)];
		}
		// The last played level is stored zero-based.
		setPositionOfLevelProfilePic(PlayerPrefs.GetInt(StaticVariables_m.LastPlayedLevel) + 1, false);
		// A level chosen here is no daily challenge: its lock holds (as on the _BM level page).
		DailyChallangePage_BM.isDailyChalLevelPlaying = false;
	}

	/// <summary>
	/// Re-reads the unlocked count on every button, after all levels were bought.
	/// </summary>
	public void UnLockAllLevels()
	{
		for (int i = 0; i < LevelButtons.Length; i++)
		{
			LevelButtons[i].EnableUnLockedLevels();
		}
	}

	/// <summary>
	/// Puts the profile picture on the button of level (one-based), at once or with a short move.
	/// </summary>
	public void setPositionOfLevelProfilePic(int level, bool animate)
	{
		if (level < 1 || level > LevelButtons.Length)
			return;
		Vector3 pos = LevelButtons[level - 1].transform.position;
		if (animate)
		{
			iTween.MoveTo(LevelProfilePic.gameObject, iTween.Hash("position", pos, "time", 0.3f, "easetype", iTween.EaseType.easeOutExpo));
		}
		else
		{
			LevelProfilePic.transform.position = pos;
		}
	}
}
