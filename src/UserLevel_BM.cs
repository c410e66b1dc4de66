/*
 * Fills one row of a level list with a level's code, name and play count, and loads that level by
 * its code when asked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UserLevel_BM : MonoBehaviour
{
	public Text Name;

	public Text Code;

	public Text totalPlays;

	public GameObject tick;

	private string levelNameString = string.Empty;

	public void TimeMsg(LVO level)
	{
		this.Code.text = " : " + level.levelcode;
		this.levelNameString = level.levelcode;
		this.Name.text = level.uname;
		this.totalPlays.text = " " + level.played.ToString();
		// A substring test on the stored text, so any stored text containing this code shows the
		// tick.
		if (PlayerPrefs.GetString("iplayedtheselevels", string.Empty).Contains(level.levelcode))
		{
			this.tick.SetActive(true);
		}
	}

	public void LoadThisLevel()
	{
		MonoBehaviour.print("playlevel" + this.Name.text);
		LevelParser.mee.getLevelDataAt(this.levelNameString, false);
	}
}
