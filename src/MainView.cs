/*
 * Runs a level editor scene: it moves the camera, switches between editing and testing, and
 * respawns the bike after a crash. At Start the editor is paused and the camera drifts to a preset
 * spot until stopcamera fires after 3.5 s. gotoTestScene clones the bike, makes the placed
 * rigidbodies simulate and raises IsTestingModeEvent; EditMode undoes these steps and raises
 * IsEditorModeEvent. Static flags such as nowinTestMode and selctedoneobj, and flags on
 * Editortarget, Inventory and the tutorial classes, decide which buttons and camera moves are
 * allowed.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine.UI;

public class MainView :MonoBehaviour {

	/// <summary>
	/// Only this list's Count is read in this class.
	/// </summary>
	public static List<GameObject> allobjs=new List<GameObject>();//obbject count to check with levelobj count

	public static MainView mee = null;
	/// <summary>
	/// Found as "Playerpos" in Start. The test bike spawns at its position, and EditMode activates
	/// it again.
	/// </summary>
	GameObject  dummyBike;
	/// <summary>
	/// Live clone of originalBikeRef, created for each test run and destroyed by EditMode or
	/// resetBike.
	/// </summary>
	public GameObject  originalBike;
	public GameObject originalBikeRef;
	Vector3 camStartPos;	
	
    public static bool OjbDragging = false;//when obj is being drag from menu scroll
    /// <summary>
    /// OnGUI rewrites this every GUI pass from whether an object is selected. switchButtons reads
    /// it to decide on the edit button.
    /// </summary>
    public static bool selctedoneobj= false;
	
	Vector3 Startposition;
	public Camera camref;
	public bool isloaded=false;
	
	public GameObject NewlevelCompletesetup;

	public GameObject testSceneBtn;
	public GameObject editSceneBtn;
	public GameObject startPointBtn;
	public GameObject endPointBtn;
	public GameObject flipbtn;
	
	/// <summary>
	/// Pan requests read by Update. Makefalse clears them 0.5 s after they are set, and any zoom
	/// clears them at once.
	/// </summary>
	bool isStart=false;
	bool isEnd=false;
	bool canZoomOut=false;
	bool canZoomIn=false;
	bool makeCameMove=true;
	/// <summary>
	/// True from gotoTestScene until EditMode.
	/// </summary>
	public static bool  nowinTestMode= false;
	public delegate void EditorMode();
	public static event EditorMode IsEditorModeEvent;
	public delegate void TestingMode();
	public static event TestingMode IsTestingModeEvent;
	//for hiding maincontrol windows and spwaning a new one
	public static GameObject windowobj = null;
	public AudioClip[] playareaSound;//hit,test modes
	/// <summary>
	/// Initial y works out to 150. OnGUI replaces the rect while an object is selected.
	/// </summary>
	public static Rect closeBtnBox = new Rect(Screen.width-60, Screen.height-Screen.height+150, 50, 50);
	public GUIStyle deleteStyl;
	public GameObject deleteBtn;
	bool iscrashed=false;
	/// <summary>
	/// Filled by checkLevels with the trailing '_' segments of the saved level name.
	/// </summary>
	string lv1=string.Empty;
	string lv2=string.Empty;
	string lv3=string.Empty;
	string lv4=string.Empty;	
	
	/// <summary>
	/// Floor for LowestValue: only objects lower than -6 can move it.
	/// </summary>
	float Lowestvaluey=-6;
	
	/// <summary>
	/// isloaded is set from the inspector. When it is set, the completion camera is switched off
	/// and the finish marker is moved to the endpoint chosen by Menu.lvldistance.
	/// </summary>
	void Awake(){
		nowinTestMode=false;
		if(isloaded){
			GameObject.Find("Completecamera").GetComponent<Loopmove>().enabled=false;
			GameObject.Find("Completecamera").GetComponent<Camera>().enabled=false;
			GameObject.Find("LevelComplete_End").transform.position=GameObject.Find("Endpoint"+Menu.lvldistance).transform.position;
			
			//tutorial calculations: 
			if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
				GameObject.Find("LevelComplete_End").transform.position=new Vector3(48.5f,-4.03f,0);	
		}
	}
	
	void Start () {
		// Keeps the editor paused while the camera drifts in, until stopcamera runs 3.5 s later.
		Editortarget.ispaused=true;
		Invoke("stopcamera",3.5f);
		Startposition=GameObject.Find("Startpoint").transform.position;
		//scale buttons
		foreach(Transform one in GameObject.Find ("Playarecontrols").transform)
		{
			// Measures each control button against a 1280x720 reference, then sizes its inset as
			// Screen.width divided by the values Guitexscale computes.
			Guitexscale.buttoncalculations(one.GetComponent<GUITexture>().pixelInset.width,one.GetComponent<GUITexture>().pixelInset.height,1280,720);
			one.GetComponent<GUITexture>().pixelInset=new Rect(0,0,Screen.width/Guitexscale.ydashval,Screen.width/Guitexscale.zval);
		}
		
		// Rebuilds saved objects when the scene was entered to edit an existing level.
		if(prevCreated.lvledit){
			print(" main menu level editor");
			LevelParser.loadMyObjectsAfterSceneLoad ();		
		}
			
		
		
		mee=this;
		checkLevels();
		GetComponent<SmoothFollowCs>().enabled=false;
		dummyBike=GameObject.Find("Playerpos");
		GameObject.Find("spublish").GetComponent<GUITexture>().enabled=false;
		camStartPos=Camera.main.transform.position;
		windowobj=GameObject.Find("Window");
		
		// stopcamera clears Editortarget.ispaused only at 3.5 s, so at this 1 s call the pause
		// flag is still set unless other code cleared it. In that case the last branch hides both
		// buttons.
		Invoke("switchButtons",1f);
	}
	
	void OnDisable(){
	}
	
	/// <summary>
	/// Tutorial help hides the test button. Otherwise the test button shows only while editing and
	/// unpaused. In every other case the edit button shows only with no selection, no crash, no
	/// pause, outside the tutorial and before the finish.
	/// </summary>
	void switchButtons(){
		print ("Tutorialhelp.HelpMode  "+Tutorialhelp.HelpMode);
		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode){
			testSceneBtn.SetActive(false);
		}
		else if(!Inventory.IsTestingModeEnabled && !nowinTestMode && !Editortarget.ispaused){
			testSceneBtn.SetActive(true);
			editSceneBtn.SetActive(false);
		}
		else
		{
			testSceneBtn.SetActive(false);
			// calculations for  Edit button whenever needed.
			if(!selctedoneobj && !TutorialCheck.inTutorialMoode && !iscrashed && !Editortarget.ispaused && !Finishblast.isfinished){
				
				editSceneBtn.SetActive(true);
			}
			else{
				editSceneBtn.SetActive(false);
			}
			
		}
	}
	
	/// <summary>
	/// Scans every GameObject tagged "Inventory" for the lowest y below -6, then moves "Crash" 30
	/// units under it. Example: objects at -4, -10 and -15 give -15, so Crash sits at -45. With
	/// none below -6, Crash sits at -36.
	/// </summary>
	void LowestValue(){
		GameObject[] go=GameObject.FindObjectsOfType(typeof(GameObject)) as GameObject[];
		Lowestvaluey=-6;
		print (" coming after save??? ");
		for (int i = 0; i < go.Length; i++) {
			if (go [i].gameObject.tag == "Inventory") {
				if (go [i].gameObject.transform.position.y<-6) {
					if (go [i].gameObject.transform.position.y < 0) {
						if (Lowestvaluey > go [i].gameObject.transform.position.y) {
							Lowestvaluey = go [i].gameObject.transform.position.y;
						}
					}
				}	
			}
		}
		print ("lowesvalue is :: "+Lowestvaluey);
		GameObject.Find ("Crash").transform.position = new Vector3 (GameObject.Find ("Crash").transform.position.x,  Lowestvaluey-30, GameObject.Find ("Crash").transform.position.z);
	}
	
	/// <summary>
	/// Ends the opening drift and lets editing begin.
	/// </summary>
	void stopcamera(){
		makeCameMove=false;
		Editortarget.ispaused=false;
	}
	
	void Update () {
        if (RTController.selectedObject != null)
        {
            flipbtn.GetComponent<Button>().interactable = true;
        }
        else
        {
            flipbtn.GetComponent<Button>().interactable = false;
        }
		
		// iscrashed latches so the coroutine starts once per crash. resetBike clears both flags.
		if(Motorcycle_Controller.crash && !iscrashed)
		{
			iscrashed=true;
			StartCoroutine("resetBike");			
		}	
		
		if(makeCameMove)
		{
			// Time.deltaTime*2 moves about 3% of the remaining distance per frame at 60 fps, so
			// the camera eases in and never lands exactly on the target.
			if(TutorialCheck.inTutorialMoode)
				transform.position=Vector3.Lerp(transform.position,new Vector3(-3.8f,-2.9f,-14.6f),Time.deltaTime*2);	
			else
				transform.position=Vector3.Lerp(transform.position,new Vector3(22,10,-20),Time.deltaTime*2f);
				
		}
		
		if(isStart){

			// Keeps the current z so the pan does not change the zoom depth. 10*deltaTime is about
			// 17% of the gap per frame at 60 fps.
			Vector3 nextpos=new Vector3(Startposition.x,Startposition.y,transform.position.z);
			transform.position=Vector3.Lerp(transform.position,nextpos,10*Time.deltaTime);
		}
		
		if(isEnd){
			// Aims 20 units left of and 10 units above the finishing point.
			Vector3 nextpos=new Vector3(GameObject.Find("Finishingpoint").transform.position.x-20,
			                            GameObject.Find("Finishingpoint").transform.position.y+10,
			                            transform.position.z);
			
			transform.position=Vector3.Lerp(transform.position,nextpos,10*Time.deltaTime);
		}
	}
	
	/// <summary>
	/// Mirrors the held object by negating its x scale, so a second call restores it. It acts on
	/// objHolded, while the flip button is enabled from selectedObject.
	/// </summary>
	void FlipObj()
	{
        Debug.Log(RTController.objHolded + " flip--- " + RTController.selectedObject);
					
		RTController.objHolded.transform.localScale = new Vector3(-(RTController.objHolded.transform.localScale.x), RTController.objHolded.transform.localScale.y, RTController.objHolded.transform.localScale.z);
       
	}
	void gotoEndPoint()
	{
		// Ignored only when the editor is paused during a test run.
		if(Editortarget.ispaused && nowinTestMode)
			return;
		
		isEnd=true;
		// Shows the opposite jump button, so start and end alternate.
		startPointBtn.SetActive(isEnd);
		endPointBtn.SetActive(!isEnd);
		Invoke("Makefalse",0.5f);		
		
		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{	
			Tutorialhelp.Helpcount=5;
			Tutorialhelp.Obj.Nexthelp();
		}
	}
	void gotoStartPoint()
	{	
		if(Editortarget.ispaused && nowinTestMode)
			return;
		
		isStart=true;
		startPointBtn.SetActive(!isStart);
		endPointBtn.SetActive(isStart);
		Invoke("Makefalse",0.5f);
		
		//tutorial canvas updating
		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{
			print("Show testBtn");
			Tutorialhelp.Helpcount=6;
			Tutorialhelp.Obj.Nexthelp();
			Tutorialhelp.Obj.Testlevelbtn.GetComponent<Button>().enabled=true;
		}
	}
	void Makefalse()
	{
		isEnd=false;
		isStart=false;
		// Only the pans' own pending Makefalse calls are cancelled; stopcamera still ends the drift.
		CancelInvoke("Makefalse");
	}

	/// <summary>
	/// Each call needs canZoomIn, which is set between ZoomInStarts and ZoomInEnds, so the caller
	/// must repeat it while the button is held. A step lowers FOV by 0.2 and orthographic size by
	/// 0.1 while camera z is above -60.
	/// </summary>
	public void ZoomIn(){
		if(IsSizeLimitsCrossed()|| Editortarget.ispaused || !canZoomIn){
			return;
		}
		else if(TutorialCheck.inTutorialMoode){
			// In the tutorial, zoom is locked until step 9. The first zoom at step 9 moves the
			// arrow, hides a panel and advances to step 10.
			if(TutorialCheck.HelpCount<9)
				return;
			
			if(transform.position.z>-60)
			{
				//part of tutorial
				if(TutorialCheck.HelpCount==9){
					TutorialCheck.mee.helpArrow.gameObject.transform.position=new Vector3(0.71f,-0.01f,0);
					TutorialCheck.mee.helpArrow.GetComponent<GUITexture>().texture=TutorialCheck.mee.Arrowdirection[1];
					TutorialCheck.mee.planess[2].SetActive(false);
					TutorialCheck.HelpCount++;
					TutorialCheck.mee.MainPopUp.texture=TutorialCheck.mee.allTextures[TutorialCheck.HelpCount];
				}
				camref.fieldOfView -=0.2f;
				camref.orthographicSize -=0.1f;
			}
		}
		else if(transform.position.z>-60)
		{
			camref.fieldOfView -=0.2f;
			camref.orthographicSize -=0.1f;	
		}
		isStart=false;
		isEnd=false;
	}
	
	/// <summary>
	/// Snaps FOV back into [50,70] and reports true when it was outside. The check runs before a
	/// step, so FOV can sit 0.2 past a limit until the next call snaps it back. Orthographic size
	/// is not clamped.
	/// </summary>
	bool IsSizeLimitsCrossed(){
		if(camref.fieldOfView<50){
			camref.fieldOfView=50;
			return true;
		}
		else if(camref.fieldOfView>70){
			camref.fieldOfView=70;
			return true;
		}
		else return false;
	
	}

	void FitToScreen(){
		if(Editortarget.ispaused){
			return;
		}
		// 60 is the middle of the range IsSizeLimitsCrossed enforces.
		camref.fieldOfView=60;
	}

	public void ZoomInStarts(){
		canZoomIn=true;
	}
	public void ZoomInEnds(){
		canZoomIn=false;
	}

	public void ZoomOutStarts(){
		canZoomOut=true;
	}
	public void ZoomOutEnds(){
		canZoomOut=false;
	}

	/// <summary>
	/// Unlike ZoomIn, this clears the pans before the tutorial check. In the tutorial, with camera
	/// z below -14.6, the step is applied twice: +0.4 FOV and +0.2 size per call.
	/// </summary>
	public void ZoomOut(){
		if(IsSizeLimitsCrossed()|| Editortarget.ispaused || !canZoomOut){
			return;
		}
		isStart=false;
		isEnd=false;
		if(TutorialCheck.inTutorialMoode){
			if(TutorialCheck.HelpCount<9)
				return;
			
			if(transform.position.z<-14.6)
			{
				camref.orthographicSize +=0.1f;
				camref.fieldOfView +=0.2f;
			}
		}
		camref.orthographicSize +=0.1f;
		camref.fieldOfView +=0.2f;
		
	}

	
	/// <summary>
	/// At 1280x720 the delete box is at (1190.4, 360) and is 76.8 by 89.6. Selecting an object sets
	/// IsTestingModeEnabled, which makes switchButtons hide the test button. The flags clear
	/// outside test mode once nothing is selected.
	/// </summary>
	void OnGUI()
	{
		if(RTController.selectedObject != null && !Tutorialhelp.HelpMode)
		{
			closeBtnBox = new Rect(Screen.width*0.93f,Screen.height*0.5f , Screen.width*0.06f, Screen.width*0.07f);
			if(GUI.Button( closeBtnBox, string.Empty,deleteStyl))
			{
				print("Deleted");
			}
			selctedoneobj=true;
			Inventory.IsTestingModeEnabled=true;
		}
		else if(!nowinTestMode)
		{
			Inventory.IsTestingModeEnabled=false;
			selctedoneobj=false;
		}
	}
	
	public  void gotoTestScene(){
		// Hands the camera from the editor controller to the follow script before the bike exists.
		GetComponent<RTCameraController>().enabled=false;
		GetComponent<SmoothFollowCs>().enabled=true;
		Inventory.IsTestingModeEnabled=true;
		//rigidbodycheck for chain
		originalBike=GameObject.Instantiate(originalBikeRef);
		print ("bike got Initialized when Test mode enabled");
		originalBike.SetActive(true);
		originalBike.transform.position=dummyBike.transform.position;
		camref.orthographic=false;
		
		
		testSceneBtn.SetActive(false);
		editSceneBtn.SetActive(true);
		startPointBtn.SetActive(false);
		endPointBtn.SetActive(false);
		
		//do gravity for new rigbody filled elements
		
		for(int i=0;i<Inventory. rigidbodylist.Count;i++)
		{	
			// These two chain links stay kinematic; every other listed body starts to simulate.
			if(Inventory.rigidbodylist[i].name=="chain 1" || Inventory.rigidbodylist[i].name=="chain 13")
			{
				Inventory.rigidbodylist[i].GetComponent<Rigidbody2D>().isKinematic=true;
			}
			else
		Inventory. rigidbodylist[i].GetComponent<Rigidbody2D>().isKinematic=false;
		}
		
		
		// This event needs at least one subscriber, or the call throws NullReferenceException.
		IsTestingModeEvent();
		this.gameObject.GetComponent<AudioSource>().clip=playareaSound[1];
		this.gameObject.GetComponent<AudioSource>().Play();
		
		//calculations while testmode so that  player shouldnot come down.//
		nowinTestMode=true;
		
		//calculations for timer
		Editortarget.ResetTimer();
		
		// Drops the selection so OnGUI stops drawing the delete button.
		RTController.selectedObject = null;
		
		Finishblast.isfinished=false;
		
		//for finish
		GetComponent<AudioSource>().Play();
		
		
		Setfalling();
		
		
		//calculations for tutorial
		if(Tutorialhelp.Obj && Tutorialhelp.HelpMode)
		{	
			// Advances the tutorial one step.
			Tutorialhelp.Helpcount++;
			Tutorialhelp.Obj.Nexthelp();
		}
		
		
		
	}
	
	
	public  void gotoEditScene(){
		print(" aa hiding ??---- "+TutorialCheck.HelpCount);
		
		EditMode();
		
			GetComponent<AudioSource>().Stop();
		
		// resetBike reads this as the respawn point.
		triggercheck.savepos=GameObject.Find("Playerpos").transform.position;
	}
	
	public void EditMode()
	{
		// Returning to edit in the tutorial scene rewinds the tutorial to step 7.
		if(Application.loadedLevelName=="LevelEditor_tut_new")
			TutorialCheck.HelpCount=7;
		
		print(Application.loadedLevelName+"  : aa hiding ?? "+TutorialCheck.HelpCount);
		Inventory.IsTestingModeEnabled=false;
		GetComponent<RTCameraController>().enabled=true;
		GetComponent<SmoothFollowCs>().enabled=false;
		
		// Puts the camera at a fixed editing spot, tilted 20 degrees down.
		gameObject.transform.position=new Vector3(20,10,-20);
		gameObject.transform.rotation=Quaternion.Euler(20,0,0);
		Destroy(originalBike);
		dummyBike.SetActive(true);
		nowinTestMode=false;
		
		print("EditMode");
		
		for(int i=0;i<Inventory. rigidbodylist.Count;i++)
		{
			// Null-checked here, unlike in gotoTestScene, because every listed body is frozen.
			if(Inventory. rigidbodylist[i].GetComponent<Rigidbody2D>()!=null)
				Inventory. rigidbodylist[i].GetComponent<Rigidbody2D>().isKinematic=true;	
		}
		
			
		editSceneBtn.SetActive(false);
		testSceneBtn.SetActive(true);
		startPointBtn.SetActive(false);
		endPointBtn.SetActive(true);
		if(RBike.obj)
			Destroy(RBike.obj.UICamera.gameObject);
		
		//calculations for timer
		Editortarget.ResetTimer();
		// Like IsTestingModeEvent, this needs at least one subscriber.
		IsEditorModeEvent();
		Resetfalling();
		
		Invoke("StopGPlus",2);
	}
	
	void StopGPlus()
	{
	}
	
	/// <summary>
	/// Waits 1 s before clearing the crash latch. In test mode it replaces the bike with a fresh
	/// copy of the Resources prefab, not originalBikeRef. The copy spawns at triggercheck.savepos,
	/// or at Playerpos when savepos is Vector3.zero.
	/// </summary>
	public IEnumerator resetBike(){
		yield return new WaitForSeconds(1f);
		
		Motorcycle_Controller.crash=false;
		iscrashed=false;
		
		if(Inventory.IsTestingModeEnabled)
		{
			Destroy(originalBike);
			print ("bike got Initialized when Reset");
			if(triggercheck.savepos!=Vector3.zero)
				originalBike=Instantiate(Resources.Load("modified_arj5_3_orgnew") as GameObject, triggercheck.savepos, GameObject.Find("Playerpos").transform.rotation) as GameObject;
			else
				originalBike=Instantiate(Resources.Load("modified_arj5_3_orgnew") as GameObject, GameObject.Find("Playerpos").transform.position, GameObject.Find("Playerpos").transform.rotation)as GameObject;
			
		}
	}

	/// <summary>
	/// Splits the saved "lastlevel" on '_' and stores the segments from the end. "a_b_c" gives lv1
	/// "c", lv2 "b", lv3 "a" and leaves lv4 unchanged. An empty string gives one empty segment, so
	/// lv1 becomes "".
	/// </summary>
	public void checkLevels()
	{
		string lvlname=PlayerPrefs.GetString("lastlevel");
		
		char[] splitter = { '_' };
		string[] words = lvlname.Split(splitter);
		
		if(words.Length>0)
			lv1 = words[words.Length-1];
		if(words.Length>1)
			lv2 = words[words.Length-2];
		if(words.Length>2)
			lv3 = words[words.Length-3];
		if(words.Length>3)
			lv4 = words[words.Length-4];
		
	}
	
	void Resetfalling()
	{
		for(int i=0;i<allobjs.Count;i++)
		{
		}
	}
	void Setfalling()
	{
		for(int i=0;i<allobjs.Count;i++)
		{
		}
	}
}
