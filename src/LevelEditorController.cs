using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

#if UNITY_EDITOR
using UnityEditor;
#endif



public class LevelEditorController : MonoBehaviour
{

    public delegate void LevelFail();

    public delegate void LevelComplete();

    public LevelFail_BikeMaster lvlFialScriptRef;
    public LevelComplte_BikeMaster lvlCompleteScriptRef;

    public Pause_BikeMaster pauseScriptRef;

    public publishPop_BM publishScriptRef;

    public oneTimeShare onetimeRef;

    public static LevelEditorController instance;

    public static int TotalScore = 0;

    public static int[] fixedscores = { 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500 };

    public static int[] levelscores = {
	1000,
	1500,
	2000,
	2500,
	3000,
	3500,
	4000,
	4500,
	5000,
	5500,
	6000,
	6500,
	7000,
	7500,
	8000,
	8500,
	9000,
	9500,
	10000,
	10500,
	11000,
	11500,
	12000,
	12500,
	13000,
	13500,
	14000,
	14500,
	15000,
	15500
};




    public GameObject GameOver;

    public static int starsCollected = 0;

    public static Vector3 savepoint = Vector3.one;
    public static bool isLevelCompleted = false;

    private static Vector3 lcEffectsPos = Vector3.zero;

    public static event LevelFail levelFailEvent;
    public static event LevelComplete levelCompleteEvent;

    public Text[] summaryTxts;

    private int flips;
    private int LvlScore;

    private float[] effectXOffsets = { 3, 1.5f, 0 , 3, 1.5f, 0 };

    void Start()
    {

        instance =this;
        Debug.Log("Hidebutton------------------------------");



    }

    void OnApplicationPause()
    {
       
    }

    void OnEnable()
    {
        levelFailEvent += new LevelFail(levelFailed);
        levelCompleteEvent += new LevelComplete(levelCompleted);
        isLevelCompleted = false;

    }

    void OnDisable()
    {
        levelFailEvent -= new LevelFail(levelFailed);
        levelCompleteEvent -= new LevelComplete(levelCompleted);
    }

    void levelFailed()
    {
        if (Tutorialhelp.Obj && Tutorialhelp.HelpMode && Tutorialhelp.Helpcount >= 8)
            return;
        Debug.Log("-- level failed");


        if (Application.loadedLevelName != "LEVEL_USERS")
        {
            RBike.obj.ClearBikeSet();
            MainView.mee.gotoEditScene();
        }
        else {
            lvlFialScriptRef.Open();
        }
       
        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(1, 0.5f);
            SoundManager.obj.stopBikeSound();
        }

    }



    void failRunActions() {

        Debug.Log("level fail____leveleditorcontroller");

    }



    void levelCompleted()
    {
        Debug.Log("editor complete.... " + SliderControlVertical.levelboardopened);
        if (SliderControlVertical.currentlevel_editor >= PlayerPrefManager.getIntVal(PlayerPrefManager.Editor_levelsplayed,1) && SliderControlVertical.levelboardopened) {
            SliderControlVertical.currentlevel_editor++;
            PlayerPrefManager.setIntVal(PlayerPrefManager.Editor_levelsplayed, SliderControlVertical.currentlevel_editor);
            SliderControlVertical.levelboardopened = false;
        }

        if (Application.loadedLevelName == "LEVEL_USERS") {
            DisplaySummary();
        }

        TotalScore = PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0);
        TotalScore += LvlScore;
        PlayerPrefManager.setIntVal(PlayerPrefManager.totalScore, TotalScore);

        if (SoundManager.obj)
        {
            SoundManager.obj.StopBgM();
            SoundManager.obj.PlaySource1Clip(0, 1f);
        }

        lvlCompleteScriptRef.Invoke("Open", 1.5f);
        StartCoroutine(showLevelCompAnim());


        if (SoundManager.obj)
        {
            SoundManager.obj.PlaySource3Clip(0, 0, " no char sound");
        }

        StopCamera();
        Debug.Log("--- totalLevelUnlocked" + PlayerPrefManager.getIntVal(PlayerPrefManager.levelsUnlocked, 1));

       

        if (Application.loadedLevelName == "LevelEditor")
        {
            if (LevelParser.mee)
                LevelParser.mee.saveToServer(true);
            

        }

        if (!DailyChallangePage_BM.isDailyChalLevelPlaying)
        {

        }

        Debug.Log("showbutton------------------------------");
    }





    void RunActionsLC() {
        Debug.Log ("levelcomplete ads...... lec");
    }

    void DisplaySummary()
    {
        LvlScore = UnityEngine.Random.Range(100, 500);
        summaryTxts[0].text = "" + LvlScore;
        summaryTxts[1].text = "0";
        summaryTxts[2].text = "" + ((PlayerPrefManager.getIntVal(PlayerPrefManager.totalScore, 0) + LvlScore));

    }




    void StopCamera()
    {
        isLevelCompleted = true;
    }

    public static void NotifyLevelFail()
    {
		Debug.Log ("Notifying level fail.. in level editor " + Application.loadedLevelName);
        levelFailEvent();
    }

    public static void NotifyLevelComplete(Vector3 position)
    {

        lcEffectsPos = position;
        Debug.Log("pos to celebrate");
        levelCompleteEvent();
    }

    IEnumerator showLevelCompAnim()
    {

        GameObject eff = Instantiate(GameEffectsControler.instance.particleSystems[0]);
        eff.transform.position = lcEffectsPos - new Vector3(effectXOffsets[0], -3, 0);

        for (int i = 0; i < 3; i++)
        {
            eff = Instantiate(GameEffectsControler.instance.EndParticleEffects[i]);
            eff.transform.position = lcEffectsPos - new Vector3(effectXOffsets[i], 0, 0);
            yield return new WaitForSeconds(0.5f);

        }
    }



    public void moreGames()
    {
        BtnAct_AdsRelated.myScript.Call_MoreGames();
    }

    public void GoHome()
    {
        loading.LoadTheLevel("MENU_BIKEMASTER");
    }
public void CheckBack(){

        if (LevelParser.mee && LevelParser.mee.loadingscreen.activeSelf) {
            return;
        }
}

public void ShowPublish(string code) {
    publishScriptRef.Open();
    publishScriptRef.ShowPublishedCode(code);
}

public void Continue_UserLevel() {
        AllMenuController_BikeMaster.startwithPage = 2;
        loading.LoadTheLevel("MENU_BIKEMASTER");
}


} 
