/*
 * Checks left mouse presses against legacy GUITexture buttons, but acts only while Menu_Vallavex
 * reports the options panel as active.
 */
using UnityEngine;

public class SettingsBtns : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			BtnClicksdown(Input.mousePosition);
		}
	}

	void BtnClicksdown(Vector2 position)
	{
		if (Menu_Vallavex.InOptionsActive) {
			// The options button replaces the options panel with the main menu, while the settings
			// button below replaces it with the settings page.
			if (GameObject.Find ("SetOptionBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
				Menu_Vallavex.MenuUp ();
				Menu_Vallavex.OptionsDown ();
			}

			if (GameObject.Find ("SettingsBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
				print ("this  is settings button");
				Menu_Vallavex.OptionsDown ();
				Menu_Vallavex.settingsPageUp ();
			}
			if (GameObject.Find ("AchivmentBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
			}
			if (GameObject.Find ("LeaderboardBtn").GetComponent<GUITexture> ().GetScreenRect ().Contains (position)) {
			}

		}
	}


}
