/*
 * Drives the level complete panel. Enabling it resets level objects, plays the slide-in and
 * scale-in animations, pays out and ends a running daily challenge, lights stars from the saved
 * count and stops the bike sound. The button methods mostly set a menu state or flag and then load
 * the menu scene, so those values are read after loading.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using System;
using UnityEngine.UI;

public class LevelComplte_BikeMaster : MonoBehaviour
{
    public GameObject mg_alphaSlide;
    public GameObject[] mg_buttons;
    public GameObject dailyChallangeObject;
    public GameObject[] star_obj;
    /// <summary>
    /// Horizontal distance the background slides in from, in world units.
    /// </summary>
    private float mf_offsetValue = 1500.0f;
    public Toggle canShare;

    void OnEnable()
    {
        print("lcomplete.......");
        if (LevelResetHandler.instance)
        {
            Debug.Log("ResetCalled LC");
            LevelResetHandler.instance.ResetAllObject();
        }
        MotorBikeRacing();
        Invoke("Anim2", 0.2f);

        GameController.savepoint = Vector3.one;
        // The reward is paid only while the daily flag is set, and the flag is cleared here so
        // another enable does not pay again.
        if (DailyChallangePage_BM.isDailyChalLevelPlaying)
        {
            dailyChallangeObject.SetActive(true);
            StoreManager.AddCoins(1000, true);
            DailyChallangePage_BM.isDailyChalLevelPlaying = false;
            DailyChallengeTimer.DailyChallangeActive = false;
        }
        if (star_obj.Length > 0)
        {
            Debug.Log("Stars Collected: " + PlayerPrefs.GetInt("LevelStars" + (StaticVariables_m.CurrentLevelNo)));
            // The saved value for the current level lights that many stars from the left; values
            // other than 1 to 3 light none. This needs at least three entries in star_obj.
            if (PlayerPrefs.GetInt("LevelStars" + (StaticVariables_m.CurrentLevelNo), 0) == 3)
            {
                star_obj[0].SetActive(true);
                star_obj[1].SetActive(true);
                star_obj[2].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("LevelStars" + (StaticVariables_m.CurrentLevelNo), 0) == 2)
            {
                star_obj[0].SetActive(true);
                star_obj[1].SetActive(true);
            }
            else if (PlayerPrefs.GetInt("LevelStars" + (StaticVariables_m.CurrentLevelNo), 0) == 1)
            {
                star_obj[0].SetActive(true);
            }
        }

        if (SoundManager.obj)
        {
            SoundManager.obj.stopBikeSound();
        }
        Invoke("Checkrate_sharepopup", 1.5f);

    }

    public void OldTweening()
    {

    }

    /// <summary>
    /// The background slides in after 0.25 s; each button then scales up from zero a further 0.25 s
    /// apart, so button 0 starts at 0.5 s and button 1 at 0.75 s.
    /// </summary>
    public void MotorBikeRacing()
    {
        float delayTime = 0.25f;

        iTween.MoveFrom(mg_alphaSlide, iTween.Hash("x", mg_alphaSlide.transform.position.x - mf_offsetValue, "Time",
            1, "delay", delayTime, "easetype", iTween.EaseType.easeOutElastic));

        for (int i = 0; i < mg_buttons.Length; i++)
        {
            delayTime = delayTime + 0.25f;
            iTween.ScaleFrom(mg_buttons[i], iTween.Hash("Scale", Vector3.zero, "Time", 1, "delay",
                delayTime, "easetype", iTween.EaseType.easeOutElastic));
        }
    }

    public void Checkrate_sharepopup()
    {
        int val = UnityEngine.Random.RandomRange(0, 3);

        if (val == 1)
        {
        }
    }

    public void InviteFriends()
    {
        AdsManagerOld.mee.InviteForLevelEditor(1);
    }

    /// <summary>
    /// Stars scale to full size in 0.1 s steps: at 0.1, 0.2 and 0.3 s for three stars.
    /// </summary>
    void Anim2()
    {
        float delayTime = .1f;
        for (int i = 0; i < star_obj.Length; i++)
        {
            iTween.ScaleTo(star_obj[i], iTween.Hash("Scale", Vector3.one, "time", 0.8f, "delay", delayTime, "easeType", iTween.EaseType.easeOutBack));
            delayTime = delayTime + 0.1f;
        }

    }

    public void Close()
    {
        gameObject.SetActive(false);
        // Restores normal time speed when the panel closes.
        Time.timeScale = 1.0f;
    }

    public void RetryLevelEditor()
    {
        LevelEditorController.isLevelCompleted = false;
        MainView.mee.gotoEditScene();
        Close();
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Replay()
    {
        // The menu scene reads this state and the in-game flag after loading.
        StaticVariables_m.mMenustate = eMenuState.Bikepage;
        StaticVariables_m.sv_fromInGame = true;
        loading.LoadTheLevel("MENU_BIKEMASTER");
        Invoke("Close", 1.0f);
    }

    public void GoHome()
    {
        StaticVariables_m.mMenustate = eMenuState.MenuPage;
        loading.LoadTheLevel("MENU_BIKEMASTER");
        
        GameController.totalFails = 0;
    }

    public void NextLevel()
    {
        // Example: with 5 levels unlocked in world A, LastPlayedLevel becomes 4; with no saved
        // value it becomes 0.
        int unlockedlevelIndex = PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked, 1);

            PlayerPrefs.SetInt(StaticVariables_m.LastPlayedLevel, unlockedlevelIndex - 1);

       
        AllMenuController_BikeMaster.startwithPage = 1;
        GameController.starsCollected = 0;
        StaticVariables_m.mMenustate = eMenuState.LevelPage;
        loading.LoadTheLevel("MENU_BIKEMASTER");
    }

    public void Shareit()
    {
        BtnAct_AdsRelated.myScript.Call_FbShare();
    }

    public void LikeIt()
    {
        BtnAct_AdsRelated.myScript.Call_FBLike();
    }

    public void Publish()
    {
        LevelParser.mee.saveToServer(false);
    }

    public void DoubleRewardBtn()
    {
        // Hides the fifth button, so mg_buttons needs at least five entries.
        mg_buttons[4].gameObject.SetActive(false);
    }

    public void UnlockAll()
    {
        Purchaser.Instance.BuyProductID(2);
    }
}
