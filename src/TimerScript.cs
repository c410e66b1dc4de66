/*
 * On start, resets the editor timer when the loaded scene is named LEVEL_USERS and clears the
 * user-level completion flag.
 */
using UnityEngine;

public class TimerScript : MonoBehaviour {

	int targetseconds;
	int displaySeconds;
	int displayMinutes;
	float countDownSeconds;
	string  text ;
	
	private GUIStyle myStyle = new GUIStyle();
	
	public Font myFont;
	public float Xval;
	public float Yval;
	
	
	void Start () {
		
		if (Application.loadedLevelName == "LEVEL_USERS") {
			Editortarget.ResetTimer ();
		}
		
		
		BodyTriggerCs.UserCreatedLevelComplete = false;
	}
		
	
	// Update is called once per frame
	void Update () {
	}
 	
}
