// MENU_BIKEMASTER: both menus of the game. UI_Manager holds UI_mananger_m (the _m menu, whose pages
// come and go with MenuPopupAnimationEffect, the menu page with MenuTitleAnimation) and
// AllMenuController_BikeMaster (the Back key over the _BM pages). The menu page is also the _BM
// Menu_BikeMaster page. Pages start hidden; their scripts show them.
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;

public static partial class Scenes
{
    static partial void MenuScenes()
    {
        // One scene holds both menus; the prefabs below are built on demand by loadObj.
        Engine.RegisterScene("MENU_BIKEMASTER", MenuBikeMaster);
        // loadObj spawns these after the scene is up: its camera, then its entries (the scenery).
        Prefab("Camera", () => Wired(Obj("Camera", null, true, "Camera")));
        // Each scenery prefab is wired before being returned, through Wired.
        Prefab("MenuRoad", () => Wired(Obj("MenuRoad", null, true, "menuCartRide")));
        Prefab("MenuScenery", () => Wired(Obj("MenuScenery", null, true)));
    }

    /// <summary>
    /// Wires the scene and hands back its argument, so a prefab builder fits in one expression.
    /// </summary>
    static GameObject Wired(GameObject go) { Wire(); return go; }

    static void MenuBikeMaster()
    {
        // Both scenery prefabs are loaded, not instantiated; loadObj gets them as myobj.
        GameObject[] scenery = { (GameObject)Resources.Load("MenuRoad"), (GameObject)Resources.Load("MenuScenery") };
        GameObject cam = Camera("Main Camera");
        cam.AddComponent<SmoothFollowCs>().enabled = false;   // UpgradePage_BikeMaster.Open sets its target; the menu camera does not follow
        Obj("loadObj", null, true, "loadObj").GetComponent<loadObj>().myobj = scenery;

        // Both menu controllers share UI_Manager, and the _m and _BM pages hang under it.
        GameObject uiGo = Obj("UI_Manager", null, true, "UI_mananger_m", "AllMenuController_BikeMaster");
        UI_mananger_m ui = uiGo.GetComponent<UI_mananger_m>();
        ui._Camera = cam;
        // Four camera positions, active and at the top level.
        ui._CameraposArray = Objs("CameraPos", null, 4, true);
        // Five profile sprites, matching the five pictures on the profile page.
        ui.ProfileImages = Parts<Sprite>("profile", null, 5);
        GameObject coins = Obj("Coins", uiGo, true, "Text", "CoinsStatus");
        coins.GetComponent<CoinsStatus>().txt = coins.GetComponent<Text>();
        Obj("AchievementHandler", null, true, "AchievementHandler");   // the bike and outfit unlocks, as in Game_Main

        // The _m pages.
        ui._MenuPage = Page("MenuPage", uiGo, "MenuTitleAnimation", "Menu_BikeMaster");
        // The top and bottom bars are RectTransform children of the menu page.
        ui._MenuPage.GetComponent<MenuTitleAnimation>().Obj_TopBar = Obj("TopBar", ui._MenuPage, true, "RectTransform");
        ui._MenuPage.GetComponent<MenuTitleAnimation>().Obj_BottomBar = Obj("BottomBar", ui._MenuPage, true, "RectTransform");
        // MenuPagePrevious has no scripts.
        ui.MenuPagePrevious = Page("MenuPagePrevious", uiGo);

        ui._Profilepage = Page("ProfilePage", uiGo, "MenuPopupAnimationEffect", "Profile_manager");
        Profile_manager pm = ui._Profilepage.GetComponent<Profile_manager>();
        // Five profile pictures, each with a hidden "selected" marker.
        pm._myprofile = Objs("pic", ui._Profilepage, 5, true);
        foreach (GameObject p in pm._myprofile) Obj("selected", p, false);
        GameObject nameInput = Obj("NameInput", ui._Profilepage, true, "InputField");
        // The one Text is both the InputField's textComponent and pm.myName, so the field's text
        // and the profile name show the same object.
        pm.myName = nameInput.GetComponent<InputField>().textComponent = Obj("myName", nameInput, true, "Text").GetComponent<Text>();
        nameInput.GetComponent<InputField>().onEndEdit = pm.UserNameChange;   // the scene's end-edit listener
        pm._ApplyButton = Obj("ApplyButton", ui._Profilepage, true, "Button");

        ui._SettingsPage = Page("SettingsPage", uiGo, "MenuPopupAnimationEffect", "Settings_BikeMaster", "languagePanel");
        languagePanel lp = ui._SettingsPage.GetComponent<languagePanel>();
        lp.mainLanguage = Obj("mainLanguage", ui._SettingsPage, true, "Text");
        lp.languageObj = Obj("languageObj", ui._SettingsPage, false);
        GameObject langs = Obj("Languages", ui._SettingsPage, true);
        // Five language entries, added to languageList in this order; only English shows its tick
        // at the start.
        foreach (string l in new[] { "English", "French", "Spanish", "Portuguese", "Arabic" })
        {
            GameObject e = Obj(l, langs, true, "Button");
            Obj("bg", e, true, "Image");
            Obj("label", e, true, "Text").GetComponent<Text>().text = l;
            Obj("tick", e, l == "English", "Image");
            lp.languageList.Add(e);
        }

        // The store page carries StorePage_BM, while the shop page has only the popup animation.
        ui._StorePage = Page("StorePage", uiGo, "MenuPopupAnimationEffect", "StorePage_BM");
        ui._Shoppage = Page("ShopPage", uiGo, "MenuPopupAnimationEffect");

        ui._BikePage = Page("BikePage", uiGo, "MenuPopupAnimationEffect", "WatchVideoUnlockBikes", "UIcameraFunctions_m");
        // The unlock-all-bikes label is a child of its button and holds BuyUnlockAnimation.
        ui.mscript_buyBikesBtn = Obj("Text_Btn_UnlockAllBikes", Obj("Btn_UnlockAllBikes", ui._BikePage, true, "Button"), true, "Text", "BuyUnlockAnimation").GetComponent<BuyUnlockAnimation>();
        ui._BikePage.GetComponent<WatchVideoUnlockBikes>().mtext_NumberOfVideos = Obj("mtext_NumberOfVideos", Obj("VideosPanel", ui._BikePage, true), true, "Text").GetComponent<Text>();
        // The bike page drives the same camera as the UI manager, between four positions of its
        // own.
        ui._BikePage.GetComponent<UIcameraFunctions_m>()._myCamera = cam;
        ui._BikePage.GetComponent<UIcameraFunctions_m>().ArrayCamerapos = Objs("BikeCamPos", null, 4, true);
        BikeRotation_m turntable = Obj("BikeTurntable", null, true, "BikeRotation_m").GetComponent<BikeRotation_m>();
        // The turntable carries four bikes, the same count as the character page's slots and
        // textures.
        turntable.Bikes = Objs("Bike", turntable.gameObject, 4, true);

        ui._CharacterPage = Page("CharacterPage", uiGo, "MenuPopupAnimationEffect", "CharacterSelectionScript_m", "TakeButtonNo_m");
        CharacterSelectionScript_m cs = ui._CharacterPage.GetComponent<CharacterSelectionScript_m>();
        // Slots builds four helmet and four jacket slots.
        cs.ArrayHelmatPosition = Slots("Helmet_", ui._CharacterPage);
        cs.ArrayJacketPOsition = Slots("Jacket_", ui._CharacterPage);
        // Four textures each, one per slot.
        cs.HelmatTextures = Parts<Texture>("helmet", null, 4);
        cs.JacketTextures = Parts<Texture>("jacket", null, 4);
        cs.PantTextures = Parts<Texture>("pant", null, 4);
        TakeButtonNo_m tb = ui._CharacterPage.GetComponent<TakeButtonNo_m>();
        tb.Selected_Hal = Obj("Selected_Hal", ui._CharacterPage, true, "RectTransform");
        tb.Selected_Jac = Obj("Selected_Jac", ui._CharacterPage, true, "RectTransform");
        // The outfit prices: the first four helmet and jersey prices of the _BM garage (UpgradeController_BM).
        tb.i_Helmat1_Cost = 0; tb.i_Helmat2_Cost = 100; tb.i_Helmat3_Cost = 200; tb.i_Helmat4_Cost = 250;
        tb.i_Jacket1_Cost = 0; tb.i_Jacket2_Cost = 200; tb.i_Jacket3_Cost = 400; tb.i_Jacket4_Cost = 600;

        ui._LevelPage = Page("LevelPage", uiGo, "MenuPopupAnimationEffect", "LevelSelectionManager_m");
        // Fifteen level buttons named Level(0) to Level(14); the array index equals the number in
        // the name.
        LevelDetails_m[] buttons = new LevelDetails_m[15];
        for (int i = 0; i < 15; i++)
        {
            GameObject b = Obj("Level(" + i + ")", ui._LevelPage, true, "Button", "LevelDetails_m");
            (buttons[i] = b.GetComponent<LevelDetails_m>()).LevelNotxt = Obj("LevelNotxt", b, true, "Text").GetComponent<Text>();
            // Each button carries a Lock image.
            Obj("Lock", b, true, "Image");
        }
        ui._LevelPage.GetComponent<LevelSelectionManager_m>().LevelButtons = buttons;
        ui.mscript_buyLevelsBtn = Obj("Text_Btn_UnlockAllLevels", Obj("Btn_UnlockAllLevels", ui._LevelPage, true, "Button"), true, "Text", "BuyUnlockAnimation").GetComponent<BuyUnlockAnimation>();

        ui._MP_Page = Page("MultiplayerPage", uiGo, "MenuPopupAnimationEffect", "SelectMultiPlayerWorld");
        ui._Connect_Page = Page("ConnectPage", uiGo, "MenuPopupAnimationEffect", "ConnectingPlayers");
        // Two coin texts on the connect page.
        ui._Connect_Page.GetComponent<ConnectingPlayers>().CoinTexts = Parts<Text>("CoinText", ui._Connect_Page, 2);

        // The _BM pages.
        Page("SelectWorld", uiGo, "SelectWorld_BM");
        GameObject lvlGo = Page("LevelSelection", uiGo, "LevelSelection_BikeMaster", "CheckForActiveLvl_BM");
        LevelSelection_BikeMaster lvl = lvlGo.GetComponent<LevelSelection_BikeMaster>();
        // Two world titles and three top objects for the level selection.
        lvl.titleImgs = Parts<Sprite>("worldTitle", null, 2);
        lvl.objectsType1 = Objs("lvlTop", lvlGo, 3, true);
        // The slider starts hidden and is its own Slider.
        GameObject slider = Obj("LevelSlider", null, false, "LevelButtonsCreator_BM", "SliderControllerNew");
        lvl.objs = new[] { lvlGo, slider };
        slider.GetComponent<SliderControllerNew>().Slider = slider;
        LevelButtonsCreator_BM lbc = slider.GetComponent<LevelButtonsCreator_BM>();
        // Twenty skins for world 1 and seven for world 2.
        lbc.themsSkins = Parts<Sprite>("skin", null, 20);
        lbc.themsSkins_W2 = Parts<Sprite>("skinW2", null, 7);
        // The level tile template holds a TextMesh number starting at "1".
        LevelSObject tile = (lbc.tile = Obj("tile", slider, true, "LevelSObject")).GetComponent<LevelSObject>();
        (tile.lvlNumber = Obj("lvlNumber", lbc.tile, true, "TextMesh").GetComponent<TextMesh>()).text = "1";
        // Three stars, hidden.
        tile.star_image = Objs("star", lbc.tile, 3, false);
        // Its objToCheck is the LevelFocus object under the level selection page.
        tile.objToCheck = Obj("LevelFocus", lvlGo, true).transform;

        GameObject up = Obj("UpgradePage", uiGo, true, "UpgradePage_BikeMaster", "UpgradeController_BM");   // its Awake hides it
        UpgradeController_BM uc = up.GetComponent<UpgradeController_BM>();
        // Five tabs and ten item buttons.
        uc.buttons = Parts<Button>("tab", up, 5);
        uc.typeButtons = Parts<Button>("item", up, 10);
        // Eleven UpgradeBike objects, hidden and not under the page.
        uc.AllBikes = Objs("UpgradeBike", null, 11, false);
        // Three spec images under specs, then five spec skins and two play skins.
        uc.specsArray = Parts<Image>("spec", Obj("specs", up, true), 3);
        uc.specsSkins = Parts<Sprite>("specSkin", null, 5);
        uc.plyButtonsSkins = Parts<Sprite>("playSkin", null, 2);
        uc.Playbtns = Objs("playBtn", up, 3, true);
        uc.playButton = Obj("playButton", up, true, "Image", "Button").GetComponent<Button>();
        // The play button's image is the Image on the same object.
        uc.playButton.image = uc.playButton.GetComponent<Image>();
        uc.nxtBtn = Obj("nxtBtn", up, true, "Button");
        uc.Bikewatch_btn = Obj("Bikewatch_btn", up, false, "Button");   // item 2's watch-video button (UpgradePage.ShowVideo)
        uc.PrevBtn = Obj("PrevBtn", up, true, "Button");
        uc.trans_particles = Obj("trans_particles", up, false, "ParticleEmitter");
        // priceDetailsList must already hold at least five slots; the first five get new entries
        // here.
        for (int i = 0; i < 5; i++) uc.priceDetailsList[i] = new UpgradeController_BM.PricesDetals();
        BikeUpgrade_Menu preview = Obj("BikePreview", null, true, "BikeUpgrade_Menu", "ObjectOrbitRotator").GetComponent<BikeUpgrade_Menu>();
        // Ten preview bikes, each with RBike_Upgrade.
        preview.bikes = Objs("PreviewBike", preview.gameObject, 10, true, "RBike_Upgrade");
        // The upgrade page gets the preview object through bikeObjectRef.
        up.GetComponent<UpgradePage_BikeMaster>().bikeObjectRef = preview.gameObject;

        GameObject userLevels = Obj("UserLevels", uiGo, true, "UserLevels_BM", "downloadlevelsscroll");
        UserLevels_BM ul = userLevels.GetComponent<UserLevels_BM>();
        ul.userLevelsPop = Page("UserLevelsPop", userLevels);
        ul.createPop1 = Page("CreatedLevels", uiGo, "CreatedLevels_BM", "SlidercreatelvlControlHorizontal");
        // The chained assignment gives UserLevels_BM and CreatedLevels_BM the same CreateNewLevel
        // page.
        ul.createPop2 = ul.createPop1.GetComponent<CreatedLevels_BM>().cretePop2 = Page("CreateNewLevel", uiGo, "CreateNewLevel_BM");
        // Three distance buttons on the create page.
        ul.createPop2.GetComponent<CreateNewLevel_BM>().distanceBtns = Parts<Button>("distance", ul.createPop2, 3);
        ul.downloadPop = Page("DownloadLevels", uiGo, "DownloadLevels_BM");
        SlidercreatelvlControlHorizontal created = ul.createPop1.GetComponent<SlidercreatelvlControlHorizontal>();
        // Createlvlgroup is loaded, not instantiated, as the template for the created-levels
        // slider.
        created.refObj = (GameObject)Resources.Load("Createlvlgroup");
        // Two theme skins.
        created.aa = Parts<Sprite>("themeSkin", null, 2);
        // The online board: the editor-level ladder (levelObj: child 0 its button, 4 its label) and the
        // server's levels (refObj rows): hidden tiles it copies into their scroll views' pages.
        SliderControlVertical board = Obj("SliderControlVertical", ul.userLevelsPop, true, "SliderControlVertical").GetComponent<SliderControlVertical>();
        // Two rows, two sort tabs and two top tabs.
        board.rows = 2;
        board.sortListObject = Obj("tabs", board.gameObject, true);
        board.allBtns = Parts<Button>("tab", board.sortListObject, 2);
        board.TopBtns = Parts<Button>("topTab", board.gameObject, 2);
        board.levelObj = Obj("LevelTile", Obj("page", Obj("LevelScroll", board.gameObject, true), true), false);
        // The Button child is created before the five parts, so it is child 0 and the parts are
        // children 1 to 5.
        Obj("button", board.levelObj, true, "Button");
        Objs("part", board.levelObj, 5, true, "Text");
        // The user level row template is hidden, with a hidden tick child.
        board.refObj = Obj("UserLevel", Obj("page", Obj("UserLevelScroll", board.gameObject, true), true), false, "UserLevel_BM");
        board.refObj.GetComponent<UserLevel_BM>().tick = Obj("tick", board.refObj, false);
        board.levelBoard = Page("levelBoard", board.gameObject);
        Objs("part", board.levelBoard, 8, true, "Text");   // Openpoplevel writes 5 (code) and 7 (maker), refreshpage 1 to 4
        // The slider pages are the "page" parents of the two templates, reached through their
        // transforms.
        board.sliderpage = board.levelObj.transform.parent.gameObject;
        board.newusersliderPage = board.refObj.transform.parent.gameObject;
        // The download buttons holder sits on the download page.
        userLevels.GetComponent<downloadlevelsscroll>().downloadbuttonsholder = Obj("downloadbuttonsholder", ul.downloadPop, true);

        DailyBonus_BM db = Page("DailyBonus", uiGo, "DailyBonus_BM").GetComponent<DailyBonus_BM>();
        db.objects = new dailyBonusObj_BM[7];
        // Seven days, day0 to day6, each with a hidden tick Image.
        for (int i = 0; i < 7; i++)
        {
            db.objects[i] = Obj("day" + i, db.gameObject, true, "dailyBonusObj_BM").GetComponent<dailyBonusObj_BM>();
            db.objects[i].tick = Obj("tick", db.objects[i].gameObject, false, "Image").GetComponent<Image>();
        }
        Page("DailyChallenge", uiGo, "DailyChallangePage_BM", "DailyChallengeTimer", "Daily_New");
        // Each of these pages is named after its single script.
        foreach (string p in new[] { "RateUs_BM", "Share_BM", "DiscountPop_BM", "logInPage_BM", "Profile_BM" }) Page(p, uiGo, p);
        // Wire runs after every object of the menu scene exists.
        Wire();
    }

    // A page: hidden until its script opens it.
    static GameObject Page(string name, GameObject parent, params string[] scripts)
    {
        // This overload takes only scripts, so a call without coordinates picks it rather than the
        // legacy Page.
        return Obj(name, parent, false, scripts);
    }

    // Four outfit slots: child 0 the picture, 1 the Equip/Equipped label, 2 the buy state.
    static GameObject[] Slots(string prefix, GameObject page)
    {
        GameObject[] a = Objs(prefix, page, 4, true);
        // The children are added in the order pic, label, buy; reordering these calls would change
        // the child indices the slots rely on.
        foreach (GameObject s in a) { Obj("pic", s, true, "Image"); Obj("label", s, true, "Text"); Obj("buy", s, true); }
        return a;
    }
}
