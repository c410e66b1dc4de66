/*
 * Draws an immediate-mode text field for a level code while Menu_Vallavex.downloadlvlactive is
 * set. Each left click is tested against two GUITextures found by name: one fetches the typed
 * level through LevelParser, the other returns to the user levels menu.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class Downloadlvlbtn : MonoBehaviour {
	
	public static float lvlnametext=-2.6f;
	
	public GUIStyle username_style;   		// username style
	public static Downloadlvlbtn meee;

	public string LevelNametext="LEVEL CODE";
	
	// Use this for initialization
	void Start () {
		// Clears the "LEVEL CODE" default, so the field starts empty.
		LevelNametext=string.Empty;
		meee = this;
	}
	
	
	void downloadslideposs()
	{
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			clickcontrol (Input.mousePosition);
		}
	}
	
	void OnGUI () 
	{
		if(Menu_Vallavex.downloadlvlactive)
		{
			
			// The field accepts at most 7 characters.
			LevelNametext = GUI.TextField(new Rect (Screen.width/lvlnametext,Screen.height/4.2f, Screen.width/6f,Screen.width/2.3f),LevelNametext,7,username_style);
			// Removes every character that is not an uppercase letter, a digit or a space, so
			// "ab12C" becomes "12C".
			LevelNametext= Regex.Replace(LevelNametext, @"[^A-Z0-9 ]", string.Empty);
			username_style.fontSize = Screen.width/50;
		}

	}
	
	void clickcontrol (Vector2 pos) 
	{
		if(GameObject.Find("Downloadlvlbtn").GetComponent<GUITexture> ().GetScreenRect().Contains(pos) && LevelNametext != string.Empty)
		{
			LevelParser.mee.getLevelDataAt(LevelNametext,false);
		} if(GameObject.Find ("Downloadlvlback").GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{

			Menu_Vallavex.mee.DownloadlvlDown();
			Menu_Vallavex.userlvlUp();
		} 
		
	}
}
