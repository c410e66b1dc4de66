/*
 * Loading screen kept alive across scene changes. LoadTheLevel stores the scene name and has the
 * single Instance start an async load and show a random fact. Update then shows and fades the
 * overlay and writes the percentage. Once progress is near complete, Update calls
 * OnLevelWasLoadeda, which hides the overlay and clears the operation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class loading : MonoBehaviour
{

    public static string levelname = string.Empty;
    public static string sceneName = string.Empty;
    public static AsyncOperation asyncObject;
    public GameObject img;
    public Text progressTxt;
    public Text facttext;
    public static int Int_val;

    //GamePlay UI Movement
    public GameObject bikeImg, bikeImg2;
    private static Vector3 ImgOrgPos;
    public static loading Instance;

    void Awake()
    {

        DontDestroyOnLoad(this.gameObject);
        Instance = this;
        // LoadTheLevel goes through Instance, so this object must have woken before any scene load
        // is requested.
        ImgOrgPos = bikeImg.transform.position;
    }
    void Start()
    {
        if (MyAdsManager.myScript)
        {
            MyAdsManager.HideGPlusBtn();
        }

    }


    private string[] AllFacts = new string[]{"Freestyle motocross or FMX started in the 1990's","Motocross evolved in the UK out of trials",
    "Freestyle Racing – Two dirt bike routines judged by best tricks and longest air time.",
    "Off road Motocross events are called Scrambles.","Super Cross Racing – Held in sports arenas on artificial dirt, with articles and street jumps.",
    "The father of the modern dirt bike is the British-made BSA."};


    public static void LoadTheLevel(string scene)
    {
        sceneName = scene;
        Debug.Log(scene);
        Instance.LoadNextScene();
    }

    public void LoadNextScene()
    {

        Debug.Log("aa------------------------");
        StartCoroutine(loadLEvelTest());
        facttext.text = AllFacts[UnityEngine.Random.Range(0, AllFacts.Length)];

    }

    public static IEnumerator loadLEvelTest()
    {
        // An empty scene name ends the coroutine before any async operation starts.
        if (sceneName == string.Empty)
            yield break;
        Int_val = 0;
        Debug.Log("load scene : " + sceneName);
        asyncObject = Application.LoadLevelAsync(sceneName);
        asyncObject.allowSceneActivation = true;
        yield return asyncObject;
    }

    void Update()
    {
        if (asyncObject == null)
        {
            return;
        }
        if (img && !img.activeInHierarchy)
        {
            img.SetActive(true);
            iTween.FadeTo(img, iTween.Hash("a", 0, "time", .5f));
        }
        // Unity holds async progress at 0.9 until activation, so 90 and above is shown as 100. A
        // progress of 0.45 shows 45 %.
        float percent = asyncObject.progress * 100;

        if (percent >= 90)
            percent = 100;

        progressTxt.text = "Loading..  " + (int)percent + " %";
        // Reaching 99 needs progress near 1, which comes after activation. Clearing asyncObject at
        // that point stops further updates.
        if (asyncObject.progress * 100 >= 99)
        {
            OnLevelWasLoadeda();
        }

    }
    public void HandleActive(bool On)
    {
        img.SetActive(On);
        asyncObject = null;
    }

    void OnLevelWasLoadeda()
    {
        Debug.Log("level loaded");
        // In a Game scene during a multiplayer match that is not against AI, the overlay stays up;
        // in every other case it is hidden.
        if (Application.loadedLevelName.Contains("Game") && Menu_BikeMaster.IsMultiPlayer && !Menu_BikeMaster.Is_Ai)
        {
        }
        else
        {
            img.SetActive(false);
        }       
        asyncObject = null;
    }
}
