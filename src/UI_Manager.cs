/*
 * Runs the main menu scene as a page state machine held in StaticVariables_m.mMenustate, which as
 * a static field outlives scene loads and picks the page shown on return. Buttons send a name to
 * ButtonClick, which acts by the current state. A page change sets the state to None so no page
 * case matches, starts the current page's exit animation and Invokes the next Show method after a
 * delay. Show methods activate a page, pass its state to its entry animation and often tween the
 * camera to an anchor.
 */
using UnityEngine;
using System.Collections;

public class UI_mananger_m : MonoBehaviour {
    /// <summary>
    /// Set only in intialize, called from Start, so scripts reading it in their own Awake may not
    /// see this object.
    /// </summary>
    public static UI_mananger_m Instance;
    [Header("Camera")]
    public GameObject _Camera;
    /// <summary>
    /// Camera anchors by index as used here: 0 menu, 1 level page, 2 bike page, 3 character page.
    /// </summary>
    public GameObject[] _CameraposArray;
    public GameObject _goLevelHolder;
    public GameObject noads, unlockall;
    /// <summary>
    /// Page that opened the store, so the store's back button can return to it.
    /// </summary>
    eMenuState mStorePrevState;

    [Header("MenuPage")]
    public GameObject _MenuPage;
    public GameObject _Profilepage;
    public GameObject _SettingsPage;
    public GameObject _StorePage;
    public GameObject _BikePage;
    public GameObject _CharacterPage;
    public GameObject _LevelPage;
    public GameObject _MP_Page;
    public GameObject _Connect_Page;
    public GameObject _RaceButton;
    public GameObject _Shoppage;
    public GameObject MenuPagePrevious;
    public UnityEngine.UI.Image mImg_signIn;
    public Sprite msprite_SignIn, msprite_SignOut;
    public Sprite[] ProfileImages;
    public BuyUnlockAnimation mscript_buyBikesBtn, mscript_buyLevelsBtn;

    [Header("BikePage")]
    public GameObject _configration;
    public GameObject _NextButon, _PreviousButton;
    public GameObject _UpgradeOption;
    public UnityEngine.UI.Image imPower, imTyre, imSusp;
    /// <summary>
    /// Tweened by FillImageEffect through updateFromValue and read every frame by
    /// ConfigarationCheck while the bike page is current.
    /// </summary>
    float mfFillval;
  
    /// <summary>
    /// Rotation amount per second for the idle menu spin, scaled by Time.deltaTime in
    /// CamaraRotation.
    /// </summary>
    float mfRotation = 0.2f;

    [Header("Level_Selction")]
    int SelectedLevel;
    [Header("Level_Selction")]
    int UnlockedLevels;
    GameObject gob;


    [Header("Social Buttons")]
    public GameObject btn_facebook;
    public GameObject btn_twitter;
    public GameObject btn_youtube;
    
    

    void Awake()
    {
        // Resets the time scale in case it was changed before this scene loaded; Invoke delays and
        // iTween animations here run on scaled time and would stall at 0.
        Time.timeScale = 1.0f;
    }

    void OnEnable() {
        // Starts the upgrade bars filling from their current value toward 150 over half a second.
        FillImageEffect(150.0f);
        // Seeds 1000 coins only when no coin count has ever been saved; an existing balance, even
        // 0, is kept.
        if (!PlayerPrefs.HasKey(PlayerPrefManager.totalCoinsHave))
        {
            PlayerPrefs.SetInt(PlayerPrefManager.totalCoinsHave,1000);
        }
    
    }

    void Start () {
        // levelsUnlocked is written as 4 on every start, before any page is shown.
        PlayerPrefManager.setIntVal (PlayerPrefManager.levelsUnlocked, 4);
        // Must run first: it sets Instance and shows the starting page before the ad call and lock
        // checks below.
        intialize ();
        MyAdsManager.myScript.MenuAd (StaticVariables_m.CurrentLevelNo);
        CheckLocks ();
        // Begins the sign-in icon poll, with its first check after five seconds.
        StartCoroutine (CheckSignIn (5.0f));
    }

    public void CheckLocks()
    {
        // Hides the no-ads button once the stored value is exactly "success".
        if(PlayerPrefs.GetString("NoAdsRequired") == "success")
        {
            noads.SetActive (false);
        }
        // The unlock-all button stays until both the level count reads 15 and the bike status
        // string is exactly "1111"; either one alone keeps it.
        if((PlayerPrefManager.getIntVal(PlayerPrefManager.levels_Wa_Unlocked,1)== 15) && PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus)== "1111")
        {
            unlockall.SetActive (false);
        }
    }

    void intialize()
    {
        Instance = this;

        Debug.Log("MENU STATE: " + StaticVariables_m.mMenustate);

        StaticVariables_m.mGamestate = eGameState.MenuState;

        // none is mapped to the main menu here; None, set during transitions, is a different value
        // and is not.
        if (StaticVariables_m.mMenustate == eMenuState.none)
        {
            StaticVariables_m.mMenustate = eMenuState.MenuPage;
        }

        // A missing profile key sends the player to the profile page first, whatever page was
        // stored.
        if (!PlayerPrefs.HasKey(StaticVariables_m.ProfileSetval))
        {
            ShowProfilePage();
        }
        else if (StaticVariables_m.mMenustate == eMenuState.MenuPage)
        {
            ShowMenuPage();
        }
        else if (StaticVariables_m.mMenustate == eMenuState.LevelPage)
        {
            ShowLevelPage();
            // ShowLevelPage does not move the camera, so the level anchor is selected here.
            RotatecameraToScene(1);
        }
        else if (StaticVariables_m.mMenustate == eMenuState.Bikepage)
        {
            ShowBikePage();
            RotatecameraToScene(2);
        }
        DeletingOldLevel();
        
       
    }

    void Update()
    {
        CamaraRotation();

        if(StaticVariables_m.mMenustate == eMenuState.Bikepage)
        ConfigarationCheck();
    }

    public void ButtonClick(string ButtonName)
    {
        // Lower-casing makes names set on buttons case-insensitive, so every comparison below uses
        // lower case.
        ButtonName = ButtonName.ToLower();

        Debug.Log("Btn Name :" + ButtonName + "\t State :" + StaticVariables_m.mMenustate );
        // These two purchases are checked before the state switch, so they act on any page, even
        // mid-transition when the state is None.
        if (ButtonName == "unlockall") {
            Purchaser.Instance.BuyProductID (2);
        }
        if (ButtonName == "noads") {
            Purchaser.Instance.BuyProductID (8);
        }
        // Page-changing branches follow one order: set the state to None so repeat clicks match no
        // case, close the current page, then Invoke the next Show method by name after
        // f_ButtonClickDelay so the exit animation plays first; renaming a Show method breaks its
        // Invoke string without a compile error.
        switch (StaticVariables_m.mMenustate)
        {
            case eMenuState.MenuPage:


                if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }
                if (ButtonName == "watchforbikes")
                {
                    WatchVideoUnlockBikes.staticScript.videoWatched();
                }
                else if (ButtonName == "settings")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowSettingsPage", StaticVariables_m.f_ButtonClickDelay);
                }
                else if (ButtonName == "store")
                {
                    // The menu is closed before the store opens, which is why the store's back
                    // button re-shows it for this origin.
                    mStorePrevState = eMenuState.MenuPage;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowStorePage", StaticVariables_m.f_ButtonClickDelay);
                }
                else if (ButtonName == "bikepage")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    // Marks the bike page as opened from the menu; ShowBikePage calls
                    // MovetoBikeSelction only when this is false, as after the level page's race
                    // button.
                    StaticVariables_m.isBackToMenu = true;
                    CloseMenuPage();
                    Invoke("ShowBikePage", StaticVariables_m.f_ButtonClickDelay + 0.5f);


                }
                else if (ButtonName == "characterpage")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowCharacterPage", StaticVariables_m.f_ButtonClickDelay + 0.5f);
                }
                else if (ButtonName == "levelpage")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowLevelPage", StaticVariables_m.f_ButtonClickDelay);
                    // Opening levels from here forces single-player mode.
                    Menu_BikeMaster.IsMultiPlayer = false;
                }
                else if (ButtonName == "multiplayer")
                {
                    print("multiplayer");
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowMultiplayerSelection", StaticVariables_m.f_ButtonClickDelay);
                }
                else if (ButtonName == "profile")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowProfilePage", StaticVariables_m.f_ButtonClickDelay);
                }
                else if(ButtonName == "shop")

                {
                    mStorePrevState = eMenuState.MenuPage;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMenuPage();
                    Invoke("ShowShopePage", StaticVariables_m.f_ButtonClickDelay);
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                }
                else if (ButtonName == "ach")
                {
                    BtnAct_AdsRelated.myScript.Call_AchShow ();
                }
                else if (ButtonName == "ldr")
                {
                    BtnAct_AdsRelated.myScript.Call_LbShow ();
                }
                else if (ButtonName == "signin")
                {
                    Debug.Log("SIGN IN");
                    BtnAct_AdsRelated.myScript.Call_Authenticate();
                }
                else if (ButtonName == "menufb")
                {
                    Debug.Log("FACEBOOK SUBSCRIBE");
                    Application.OpenURL("https://www.facebook.com/samplestudio/");
                    
                    // The flag is saved as "true" as soon as the link opens; SocialButtonsReward
                    // then pays 500 coins and hides the button, and ShowMenuPage keeps it hidden
                    // on later visits.
                    PlayerPrefs.SetString(StaticVariables_m.sv_fbConnect, "true");
                    SocialButtonsReward();

                }
                else if (ButtonName == "menuyoutube")
                {
                    Debug.Log("YOUTUBE SUBSCRIBE");
                    Application.OpenURL("https://www.youtube.com/c/SampleStudio");
                    
                    PlayerPrefs.SetString(StaticVariables_m.sv_youtubeSub, "true");
                    SocialButtonsReward();
                }
                else if (ButtonName == "menutwitter")
                {
                    Debug.Log("TWITTER SUBSCRIBE");
                    Application.OpenURL("https://twitter.com/samplestudio");
                    PlayerPrefs.SetString(StaticVariables_m.sv_twitterSub, "true");
                    SocialButtonsReward();
                }

                break;

            case eMenuState.Bikepage:
                if (ButtonName == "backpage")
                {
                    StaticVariables_m.UpgardePagestring = " ";
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseBikePage();
                    // sv_bfromLevelPage is set by ShowLevelPage and cleared by ShowMenuPage, so
                    // back returns to whichever of the two opened the bike page.
                    if (StaticVariables_m.sv_bfromLevelPage)
                        Invoke("ShowLevelPage", StaticVariables_m.f_ButtonClickDelay);
                    else
                        Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay + 0.15f);
                }
                else if (ButtonName == "next")
                {
                    BikeRotation_m.Instance.NextBike();
                }
                else if (ButtonName == "previous")
                {
                    BikeRotation_m.Instance.PreviousBike();
                }
                else if (ButtonName == "race")
                {
                    loading.LoadTheLevel("Game_Main");
                }
                else if (ButtonName == "buy")
                {
                    BikeRotation_m.Instance.PurchaseBike();
                }

                else if (ButtonName == "unlockallbikes")
                {
                    BtnAct_AdsRelated.myScript.Call_PuchaseCheck(1);
                }
                else if (ButtonName == "store")
                {

                    // The bike page is not closed; the store opens over it after 0.15 s, and the
                    // store's back button only restores this state.
                    mStorePrevState = eMenuState.Bikepage;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowStorePage", 0.15f);
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }
                else if (ButtonName == "watchforbikes")
                {
                    // Here the rewarded video asks for an unlock reward, unlike the coin reward of
                    // the watch button.
                    BtnAct_AdsRelated.myScript.Call_RewardVideo(RewardType.Unlock);
                }


                break;

            case eMenuState.Settingspage:
                if (ButtonName == "back")
                {

                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                    CloseSettingsPage();
                }
                if (ButtonName == "store")
                {

                    mStorePrevState = eMenuState.Settingspage;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowStorePage", 0.15f);
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }
                if (ButtonName == "promocode")
                {
                    BtnAct_AdsRelated.myScript.Call_PromoCode();
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }

                break;

            case eMenuState.Store:

                if (ButtonName == "back")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    // Only the menu page was closed when the store opened, so only it is shown
                    // again; any other page stayed open beneath the store and just gets its state
                    // back immediately.
                    if (mStorePrevState == eMenuState.MenuPage)
                        Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                    else
                        StaticVariables_m.mMenustate = mStorePrevState;




                    CloseStorePage();
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }

                break;

            case eMenuState.Shop:

                if (ButtonName == "back")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                    CloseShoppage();
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }
                else if (ButtonName == "store")
                {

                    mStorePrevState = eMenuState.Shop;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowStorePage", 0.15f);
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }

                break;
            case eMenuState.Characterpage:

                if (ButtonName == "backpage")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseCharacterPage();
                    Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }
                else if (ButtonName == "store")
                {

                    mStorePrevState = eMenuState.Characterpage;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowStorePage", 0.15f);
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }

                

                break;

            case eMenuState.LevelPage:

                if (ButtonName == "backpage")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                    CloseLevelPage();
                }
                else if (ButtonName == "unlockalllevels")
                {
                    BtnAct_AdsRelated.myScript.Call_PuchaseCheck(0);
                }
                else if (ButtonName == "race")
                {
                    // False tells ShowBikePage to call MovetoBikeSelction, and back from the bike
                    // page returns here since ShowLevelPage set sv_bfromLevelPage.
                    StaticVariables_m.isBackToMenu = false;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowBikePage", StaticVariables_m.f_ButtonClickDelay);
                    CloseLevelPage();
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }
                else if (ButtonName == "store")
                {

                    mStorePrevState = eMenuState.LevelPage;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowStorePage", 0.15f);
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }




                break;

            case eMenuState.ProfilePage:
                if (ButtonName == "apply")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                    CloseProfilePage();
                    // ApplyButton runs after the profile page's exit animation starts but before
                    // the menu appears, which waits f_ButtonClickDelay.
                    Profile_manager.Instance.ApplyButton();
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }
                
                break;

            case eMenuState.Multiplayer:
                if (ButtonName == "back")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowMenuPage", StaticVariables_m.f_ButtonClickDelay);
                    CloseMultiplayerPage();
                }
                else if (ButtonName == "watch")
                {
                    WatchVideoAdd();
                }
                else if (ButtonName == "connect")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    CloseMultiplayerPage();
                    // ShowConnect also starts the server connection for the selected world, so
                    // opening this page connects.
                    Invoke("ShowConnect", StaticVariables_m.f_ButtonClickDelay);
                }
                else if (ButtonName == "store")
                {
                    Debug.Log("STOREEEEE");
                    mStorePrevState = eMenuState.Multiplayer;
                    StaticVariables_m.mMenustate = eMenuState.None;
                    Invoke("ShowStorePage", 0.15f);
                }
                else if (ButtonName == "more")
                {
                    BtnAct_AdsRelated.myScript.Call_MoreGames();
                    print("More games");
                }

                break;

            case eMenuState.Connect:
                if (ButtonName == "back")
                {
                    StaticVariables_m.mMenustate = eMenuState.None;
                    // Back from the connect page returns to the multiplayer selection, not the
                    // menu.
                    Invoke("ShowMultiplayerSelection", StaticVariables_m.f_ButtonClickDelay);
                    CloseConnect();
                }
                break;

        }

    }

    /// <summary>
    /// Hides four pages at once with no exit animation and no state change.
    /// </summary>
    void DeActivatingMenuItems()
    {
        _MenuPage.SetActive(false);
        _SettingsPage.SetActive(false);
        _BikePage.SetActive(false);
        _CharacterPage.SetActive(false);
    }

    /// <summary>
    /// Tweens both rotation and position to the anchor's transform over one second with the same
    /// easing, so they arrive together; an index outside _CameraposArray throws.
    /// </summary>
    public void RotatecameraToScene(int myindex)
    {  
        Debug.Log("Index : " + myindex);
        iTween.RotateTo(_Camera, iTween.Hash("rotation", _CameraposArray[myindex].transform.eulerAngles,
            "time", 1, "easetype", iTween.EaseType.easeInOutSine));
        iTween.MoveTo(_Camera, iTween.Hash("position", _CameraposArray[myindex].transform.position,
            "time", 1, "easetype", iTween.EaseType.easeInOutSine));
    }
    /// <summary>
    /// Called every frame; the camera turns only while the state is exactly MenuPage, so it stops
    /// during transitions when the state is None.
    /// </summary>
    void CamaraRotation()
    {
        if (StaticVariables_m.mMenustate == eMenuState.MenuPage)
        {
            _Camera.transform.RotateAround(Vector3.up, mfRotation * Time.deltaTime);
        }
    }

    /// <summary>
    /// Hides the GPlus and race buttons, moves the camera to anchor 2 and refreshes the bike
    /// purchase button as the page animates in.
    /// </summary>
    void ShowBikePage()
    {
        MyAdsManager.HideGPlusBtn();
        _RaceButton.SetActive(false);
        RotatecameraToScene(2);
        _BikePage.SetActive(true);
        StartCoroutine(_BikePage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Bikepage, 0.1f));
        mscript_buyBikesBtn.UnlockBikeBtn();
        if (StaticVariables_m.isBackToMenu == false)
        {
            MovetoBikeSelction();
        }

    }

    /// <summary>
    /// Only starts the exit animation; callers set the menu state themselves.
    /// </summary>
    public void CloseBikePage()
    {
        StartCoroutine(_BikePage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());
    }

    /// <summary>
    /// Opens without closing the current page and without moving the camera, so it overlays
    /// whichever page called it.
    /// </summary>
    void ShowStorePage()
    {
        _StorePage.SetActive(true);
        StartCoroutine(_StorePage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Store, 0.1f));


    }
    void ShowSettingsPage()
    {
        _SettingsPage.SetActive(true);
        StartCoroutine(_SettingsPage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Settingspage, 0.1f));

    }

    void ShowShopePage()
    {
        _Shoppage.SetActive(true);
        StartCoroutine(_Shoppage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Shop, 0.1f));

    }
    void ShowProfilePage()
    {
        _Profilepage.SetActive(true);
        StartCoroutine(_Profilepage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.ProfilePage, 0.1f));

    }

    public void CloseProfilePage()
    {
        StartCoroutine(_Profilepage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());

    }
    void CloseSettingsPage()
    {
        StartCoroutine(_SettingsPage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());

    }

    void CloseStorePage()
    {
        StartCoroutine(_StorePage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());

    }

    void CloseShoppage()
    {
        StartCoroutine(_Shoppage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());

    }

    void ShowCharacterPage()
    {
        _CharacterPage.SetActive(true);
        // The camera turns to anchor 3 before the entry animation starts.
        RotatecameraToScene(3);
        StartCoroutine(_CharacterPage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Characterpage, 0.1f));
    }

    void CloseCharacterPage()
    {

        StartCoroutine(_CharacterPage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());
    }

    /// <summary>
    /// Refreshes the three social buttons before showing the page, clears sv_bfromLevelPage so the
    /// bike page's back leads here, returns the camera to anchor 0 and shows the GPlus button.
    /// </summary>
    public void ShowMenuPage()
    {
        RemoveFacebookButton();
        RemoveYoutubeButton();
        RemoveTwitterButton();
        StaticVariables_m.sv_bfromLevelPage = false;
        _MenuPage.SetActive(true);
        MenuPagePrevious.SetActive(true);
        RotatecameraToScene(0);
        StartCoroutine (_MenuPage.GetComponent<MenuTitleAnimation> ().EntryAnimation (0.1f));
        MyAdsManager.ShowGPlusBtn();
    }
    void CloseMenuPage()
    {

        // MenuPagePrevious hides at once while _MenuPage plays its exit animation.
        MenuPagePrevious.SetActive(false);
        StartCoroutine(_MenuPage.GetComponent<MenuTitleAnimation>().ExitAnimation());
        MyAdsManager.HideGPlusBtn();

    }

    /// <summary>
    /// Leaves the camera where it is; intialize moves it separately when restoring this page.
    /// </summary>
    void ShowLevelPage()
    {
        MyAdsManager.HideGPlusBtn();
        _LevelPage.SetActive(true);
        StaticVariables_m.sv_bfromLevelPage = true;
        StartCoroutine(_LevelPage.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.LevelPage, 0.1f));
        mscript_buyLevelsBtn.UnlockLevelBtn();

    }
    void CloseLevelPage()
    {
        
        StartCoroutine(_LevelPage.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());
    }

    void ShowMultiplayerSelection()
    {
        _MP_Page.SetActive(true);
        StartCoroutine(_MP_Page.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Multiplayer, 0.1f));
    }
    void CloseMultiplayerPage()
    {
        StartCoroutine(_MP_Page.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());
    }

    void ShowConnect()
    {
        _Connect_Page.SetActive(true);
        StartCoroutine(_Connect_Page.GetComponent<MenuPopupAnimationEffect>().EntryAnimation(eMenuState.Connect, 0.1f));
        // Connects as soon as the page opens, using SelectWorld_BM.selectedWorld as it stands at
        // that moment.
        DemoGUI.Instance.ConnectToServer(SelectWorld_BM.selectedWorld);
    }
    void CloseConnect()
    {
        StartCoroutine(_Connect_Page.GetComponent<MenuPopupAnimationEffect>().ExitAnimation());
    }

    /// <summary>
    /// Updates the sign-in icon every five seconds: each run waits, sets the sign-in sprite when
    /// signed out and the sign-out sprite when signed in, then starts a fresh copy of itself and
    /// ends, so one chain stays alive until the object is disabled or destroyed.
    /// </summary>
    public IEnumerator CheckSignIn(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        if (!PlayGameServicesHandler.Instance.IsSignedIn)
        {
            mImg_signIn.sprite = msprite_SignIn;
            Debug.Log("SIGN IN");
        }
        else
        {
            mImg_signIn.sprite = msprite_SignOut;
            Debug.Log("SIGN OUT");
        }
        StartCoroutine(CheckSignIn(5.0f));
    }

    void HideZoomButton()
    {

        _PreviousButton.SetActive(false);
        _NextButon.SetActive(false);
        _configration.SetActive(false);
        if (StaticVariables_m.mPreviousmenuState != eMenuState.LevelPage)
        {
            print(StaticVariables_m.mPreviousmenuState + " previous state");
        }

    }


    /// <summary>
    /// Maps the tweened value onto each bar with its own offset; at 150, 150/255 is about 0.588,
    /// giving power 0.788, tyre 0.438 and suspension 0.808.
    /// </summary>
    void ConfigarationCheck()
    {

        imPower.fillAmount = (mfFillval / 255) + 0.2f;
        imTyre.fillAmount = (mfFillval / 255) + -0.15f;
        imSusp.fillAmount = (mfFillval / 255) + 0.22f;

    }

    /// <summary>
    /// Tweens mfFillval from its current value to val over half a second; iTween sends each step by
    /// name to updateFromValue on this object, so renaming that method breaks the tween silently.
    /// </summary>
    public void FillImageEffect(float val)
    {

        iTween.ValueTo(this.gameObject, iTween.Hash("from", mfFillval, "to", val,
            "onupdatetarget", this.gameObject, "onupdate", "updateFromValue", "time", .5f, "easetype", iTween.EaseType.easeOutExpo));

    }

    void updateFromValue(float newval)
    {
        mfFillval = newval;
    }

    public void MovetoBikeSelction()
    {
    }

    public void GotoLevel()

    {
        // Copies the selected level into LevelsManager.levelToLoad before the game scene load
        // starts.
        LevelsManager.levelToLoad = LevelSelection_BikeMaster.SelectedLevel;
        Debug.Log("coming level... " + LevelsManager.levelToLoad);
        MultiplayerLevelLoad();


        loading.LoadTheLevel("Game_Main");
    }

    public void MultiplayerLevelLoad()
    {
        
    }

    /// <summary>
    /// GameObject.Find only sees active objects with that exact name; if one exists when the menu
    /// starts it is destroyed. The local variable hides the field of the same name, which is left
    /// untouched.
    /// </summary>
    public void DeletingOldLevel() {
        GameObject _goLevelHolder = GameObject.Find ("MotoBikeRacing_Levels");
        if (_goLevelHolder != null) {
            Debug.LogError ("DELETE LEVELS NOW---");
            Destroy (_goLevelHolder);
        }
    }

    /// <summary>
    /// Requests a rewarded video marked as a coin reward; the watch button on every page but
    /// Connect routes here.
    /// </summary>
    void WatchVideoAdd() {
			BtnAct_AdsRelated.myScript.Call_RewardVideo (RewardType.Coins);

	}


    public void WatchVideoGetCoin () {
        // Adds 1000 coins, then refreshes the coin display so it shows the new total.
        StoreManager.AddCoins (1000, true);
        CoinsStatus.mee.updateCoins ();
    }

    /// <summary>
    /// Re-evaluates both the bike and the level purchase buttons at once.
    /// </summary>
    public void CheckUnlockCondition () {
        mscript_buyBikesBtn.UnlockBikeBtn ();
        mscript_buyLevelsBtn.UnlockLevelBtn ();
    }


    public void RemoveFacebookButton()
    {
        // Writes "false" on first run so the key exists; the button hides only once the stored
        // string is exactly "true", and nothing here shows it again.
        if (!PlayerPrefs.HasKey(StaticVariables_m.sv_fbConnect))
        {
            PlayerPrefs.SetString(StaticVariables_m.sv_fbConnect, "false");
        }

        if (PlayerPrefs.GetString(StaticVariables_m.sv_fbConnect) == "true")
        {
            btn_facebook.SetActive(false);
        }
    }


    public void RemoveYoutubeButton()
    {
        // Same rule as the first social button, applied to its own key.
        if (!PlayerPrefs.HasKey(StaticVariables_m.sv_youtubeSub))
        {
            PlayerPrefs.SetString(StaticVariables_m.sv_youtubeSub, "false");
        }
        if (PlayerPrefs.GetString(StaticVariables_m.sv_youtubeSub) == "true")
        {
            btn_youtube.SetActive(false);
        }
    }
    public void RemoveTwitterButton()
    {
        if (!PlayerPrefs.HasKey(StaticVariables_m.sv_twitterSub))
        {
            PlayerPrefs.SetString(StaticVariables_m.sv_twitterSub, "false");
        }
        if (PlayerPrefs.GetString(StaticVariables_m.sv_twitterSub) == "true")
        {
            btn_twitter.SetActive(false);
        }
    }


    public void SocialButtonsReward()
    {
        // Pays 500 coins for any social link, then re-runs all three checks so whichever flag was
        // just set hides its button at once.
        StoreManager.AddCoins(500, true);
        CoinsStatus.mee.updateCoins();
        RemoveFacebookButton();
        RemoveYoutubeButton();
        RemoveTwitterButton();
    }

}
/// <summary>
/// Serializable so arrays of it can be edited and saved in the Unity inspector; pairs a level
/// object with its skybox material.
/// </summary>
[System.Serializable]
public class MultiPlayerWorlds
{
    public GameObject Level;
    public Material SkyBox;
}
[System.Serializable]
public class MultiPlayerPackage
{
    public MultiPlayerWorlds[] Levels;
}
