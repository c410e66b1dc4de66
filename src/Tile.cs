/*
 * Level list entry: fills GUIText labels from a level record, scales fonts to screen width, and
 * when a click hits its play button asks the level parser for that level code.
 */
using UnityEngine;

public class Tile : MonoBehaviour
{
	public GUIText srNoTxt;
	public GUIText levelName;
	public GUIText playerName;
	public GUIText playedCount;
	string levelNameString=string.Empty ;
	public static GUIText srnumber;
	public GUITexture playBtn;
	public GUITexture[] allStars;
	void Start ()
	{

		// Sizes use integer division of screen width; at 1000 pixels the smaller labels get 20 and
		// the level name 33.
		playerName.fontSize = Screen.width / 50;
		levelName.fontSize = Screen.width / 30;
		playedCount.fontSize = Screen.width / 50;
		srNoTxt.fontSize = Screen.width / 50;
		
	}

	void Update ()
	{

		if (Input.GetMouseButtonDown (0)) {
			clickcontrol (Input.mousePosition);
		}
	}

	void clickcontrol (Vector2 pos)
	{
		if (playBtn.GetComponent<GUITexture> ().HitTest (Input.mousePosition)) {
			print ("playlevel" + levelName.text);
			LevelParser.mee.getLevelDataAt(levelNameString, false);
		}
	}
	
	public void TimeMsg (LVO level)
	{


		levelName.text = "LEVEL CODE: " + level.levelcode;
		levelNameString=level.levelcode;
		playerName.text = level.uname;
		playedCount.text = "Plays: "+level.played;
		allstarsHide ();
	}

	void allstarsHide ()
	{
		for (int i = 0; i < allStars.Length; i++) {
				 
		}
	}
	
}
