/*
 * Keeps one level's play state in static fields that other scripts read, and drives pausing. Start
 * copies the inspector score and target time into statics, records the player's start point and
 * begins polling pause button visibility. PauseGame shows the pause panel, mutes audio and freezes
 * time. In the LevelEditor scene it also saves to the server. continueGame undoes the pause.
 */
using UnityEngine;

public class Editortarget : MonoBehaviour {

	public static GameObject Levelfailobj=null;
	public static bool isreset =false;
	public static bool ispaused = false;
	public GameObject PauseObject;
	public GameObject pauseBtn;
	public int Score;
	public static int Scoretoassign;
	public static bool isboost=false;
	public static int count=0;
	public int Targettime;
	public static int  Timetoassign;
	private GameObject helpobj =null;
	public static int levelcount;
	private Vector3 pauseOrgPos;
	
	RaycastHit hit;
	Ray ray;
	public static bool skipIt;
	
	private Texture2D pausetex;
	private int targetseconds;
	public static float startTime;
	public static float restSeconds;
	public static int roundedRestSeconds;
	private int displaySeconds ;
	private int displayMinutes ;
	float countDownSeconds;
	
	string text;
	Font myFont;
	
	private float Xval;
	private float Yval;
	private GUIStyle style = new GUIStyle();
	private GUIStyle myStyle = new GUIStyle();
	
	
	// Use this for initialization
	void Start () 
	{
		
		
		// If no object is named Playerpos, this throws before the remaining steps of Start run.
		triggercheck.savepos =	 GameObject.Find ("Playerpos").transform.position;
		
		myFont = Resources.Load("calibrib") as Font;
		isboost =false;
		count=0;
		
		// Statics let other scripts read this level's target time and score without a reference to
		// this component.
		Timetoassign = Targettime;
		Scoretoassign = Score;
		ispaused =false;
		
		pausetex = Resources.Load("Pause") as Texture2D;
		
		pauseOrgPos = pauseBtn.transform.position;
		// First check after 1 s, then every 0.4 s, so the button can lag a state change by up to
		// 0.4 s.
		InvokeRepeating("ShowPauseButton",1.0f, 0.4f);
	}
	
	void MovePauseBtnDown()
	{
		iTween.MoveTo(pauseBtn,iTween.Hash("position",pauseBtn.transform.position+Vector3.down*10.0f,"time",0.5f));
	}
	void BackToPlace()
	{
		iTween.MoveTo(pauseBtn,iTween.Hash("position",pauseOrgPos,"time",0.5f));
	}
	void OnDisable()
	{
	}
	void ShowPauseButton()
	{
		// The button shows only while the game is not paused, the level is not completed, the bike
		// has not crashed and the finish has not been reached.
		if(!ispaused && !BodyTriggerCs.Islevelcompleted && !Motorcycle_Controller.crash && !Finishblast.isfinished)
			pauseBtn.SetActive(true);
		else
			pauseBtn.SetActive(false);
	}

	void Changeclip()
	{
		GameObject.FindWithTag("MainCamera").GetComponent<AudioSource>().enabled=false;
		GetComponent<AudioSource>().enabled=true;
		GetComponent<AudioSource>().Play ();
	}
	
	
	void clickcontrol (Vector2 pos) 
	{
	
	}
	void OnGUI () 
	{
		// OnGUI only picks offsets. Yval is 7 in the LevelEditor scene outside test mode and 96
		// otherwise.
		if(Application.loadedLevelName == "LevelEditor")
		{
			if(MainView.nowinTestMode)
			{
				Xval =  1.06f;
				Yval = 96;
			}
			else
			{
				Xval =  1.06f;
				Yval = 7;
			}
		}else
		{
			Xval =  1.06f;
			Yval = 96; 
		}
	}
	//PauseGame check
	
	public void PauseGame()
	{
		PauseObject.SetActive(true);
		ispaused = true;
		Pause();	
			
		// The save runs only in the LevelEditor scene and only when a LevelParser instance exists.
		if(Application.loadedLevelName == "LevelEditor" && LevelParser.mee)
		{
			LevelParser.mee.saveToServer(true);
			
		}
	}

	public void continueGame()
	{
		ispaused =false;
		Time.timeScale =1;
		PauseObject.SetActive(false);
		// Volume goes back to 1 only when music is not muted. Otherwise it stays at the 0 set by
		// Pause.
		if(!SoundManager.ismutemusic){AudioListener.volume = 1;}
	}

	public static void ResetTimer()
	{
		// Stores the current game time as the shared start time for every instance.
		startTime = Time.time;
	}
	
	void Pause()
	{
		AudioListener.volume = 0;
		Time.timeScale=0;	
	}
	public void GoHome()
	{
	
		// Resuming first restores a time scale of 1. That setting is global, so the menu scene
		// would otherwise load frozen.
		continueGame();
		loading.LoadTheLevel("MENU_BIKEMASTER");
	}
	
	public void moreGames()
	{
		BtnAct_AdsRelated.myScript.Call_MoreGames();
	}
}
