// The legacy GUITexture menu "Menu" (pages that slide with iTween, its garage with its own wallet)
// and the legacy 3D scenes LEVEL1, Loading and Userlevelcomplete. GUITextures have scale 0 and a
// pixel inset, at screen-fraction positions, so `tap <object>` hits them where their scripts look.
using UnityEngine;
using UnityStandIn;

public static partial class Scenes
{
    static partial void LegacyScenes()
    {
        // Loading and Userlevelcomplete are each a camera plus one GUITexture at the screen
        // center.
        Engine.RegisterScene("Menu", LegacyMenu);
        Engine.RegisterScene("LEVEL1", Level1);
        Engine.RegisterScene("Loading", () => { Camera("Main Camera"); Gui("Loading", null, 0.5f, 0.5f); Wire(); });
        Engine.RegisterScene("Userlevelcomplete", () => { Camera("Main Camera"); Gui("Userlevelcomplete", null, 0.5f, 0.5f, "Level_User"); Wire(); });
        // The Buy button's art is the file "BUY" (Menu tests that name; Resources.Load ignores case).
        Engine.RegisterPrefab("Buy", () => new Texture2D(1, 1) { name = "BUY" });
        Engine.RegisterPrefab("Available", () => new Texture2D(1, 1) { name = "Available" });
        // Bike1details to Bike9details, each a blank texture named after its own path; p is
        // declared inside the loop, so each lambda keeps its own path.
        for (int i = 1; i <= 9; i++) { string p = "Bikes/Bike" + i + "details"; Engine.RegisterPrefab(p, () => new Texture2D(1, 1) { name = p }); }
        Engine.RegisterPrefab("HelixHealing", () => new GameObject("HelixHealing"));
    }

    // A legacy GUITexture at (x, y) of the screen (local to its page), 70 x 60 pixels.
    static GameObject Gui(string name, GameObject parent, float x, float y, params string[] scripts)
    {
        GameObject go = Obj(name, parent, true, scripts);
        // An object whose scripts gave it a GUIText gets no GUITexture and no inset; otherwise an
        // existing GUITexture is reused or a new one is added.
        GUITexture t = go.GetComponent<GUIText>() != null ? null : go.GetComponent<GUITexture>() ?? go.AddComponent<GUITexture>();
        go.transform.localPosition = new Vector3(x, y, 0);
        // With scale zero the texture's size comes from pixelInset alone.
        go.transform.localScale = Vector3.zero;
        // The inset (-35, -30, 70, 60) centers a 70 x 60 pixel box on the object's position.
        if (t != null) t.pixelInset = new Rect(-35, -30, 70, 60);
        return go;
    }

    // A page at (x, y) with a row of buttons at height y0, from x0 on, dx apart.
    static GameObject Page(string name, GameObject parent, float x, float y, float y0, float x0, float dx, params string[] buttons)
    {
        // Page positions are local to the parent, so a page moved as a whole carries its buttons
        // with it.
        GameObject page = Obj(name, parent, true);
        page.transform.localPosition = new Vector3(x, y, 0);
        // Button i sits at x0 + i * dx: MenuPage's four buttons land at 0.2, 0.4, 0.6 and 0.8, all
        // at y = 0.5.
        for (int i = 0; i < buttons.Length; i++) Gui(buttons[i], page, x0 + i * dx, y0);
        return page;
    }

    /// <summary>
    /// Numbered names: Names("Level", 1, 13) gives Level1 to Level13, and Names("downTab", 6, 5)
    /// gives downTab6 to downTab10.
    /// </summary>
    static string[] Names(string prefix, int from, int n)
    {
        string[] a = new string[n];
        for (int i = 0; i < n; i++) a[i] = prefix + (from + i);
        return a;
    }

    static void LegacyMenu()
    {
        Camera("Main Camera");
        // All menu scripts share the root object, so each can reach the others with GetComponent
        // on the same GameObject.
        GameObject root = Obj("Menu", null, true, "AudioSource", "Menu", "Menu_Vallavex", "MenuBtns", "SettingsBtns", "UserlvlBtns", "storePageNew", "SelectLevelTheme");
        Menu_Vallavex mv = root.GetComponent<Menu_Vallavex>();
        mv.moreCoins = new GUIStyle();
        mv.menu = Page("MenuPage", root, 0, -1.0894f, 0.5f, 0.2f, 0.2f, "OptionBtn", "PlaylvlBtn", "UserlvlBtn", "DialyChallengeBtn");
        Obj("DailyChallangeTimer", mv.menu, true, "GUIText");
        mv.settings = Page("SettingsPage", root, 0, -0.3972841f, 0.3f, 0.2f, 0.2f, "SetOptionBtn", "SettingsBtn", "AchivmentBtn", "LeaderboardBtn");
        // An empty button list (dx 0), so this page holds no GUI buttons.
        mv.settingsPage = Page("SettingsPageBribevia", root, 0, -0.8f, 0.3f, 0.5f, 0);
        // The 13 level buttons step 0.07 from 0.05, so the last sits at 0.89.
        mv.levelSelectionPage = Page("SelectLevelPage", root, 0, -0.8f, 0.3f, 0.05f, 0.07f, Names("Level", 1, 13));
        // The nine bikes step 0.065 from 0.05 at y = 0.5, ending at 0.57.
        mv.upgradePage = Page("upgradePage", root, 0, -0.8f, 0.5f, 0.05f, 0.065f, Names("Bike", 1, 9));
        string[] rows = { "Helmet", "Jacket", "Pack", "Paint" };
        for (int r = 0; r < 4; r++)
            for (int j = 0; j < 9; j++) Gui(rows[r] + (j + 1), mv.upgradePage, 0.05f + j * 0.065f, 0.4f - r * 0.1f);
        Obj("Earnedcash", mv.upgradePage, true, "GUIText");
        // upgradePlay sits at x 0.93 and the other three at 0.8, all at y -0.5; Cost gets a
        // GUIText, so Gui skips its GUITexture, while the others get the GUITexture Gui then
        // insets.
        foreach (string s in new[] { "Buy", "Cost", "Bikedetails", "upgradePlay" }) Gui(s, root, s == "upgradePlay" ? 0.93f : 0.8f, -0.5f, s == "Cost" ? "GUIText" : "GUITexture");
        mv.storePage = Page("StorePage", root, 0, -0.8f, 0.5f, 0.2f, 0.15f, "backStorePage", "buyCoinsNewBtn", "buyCoinsFreeBtn", "FreeCoinsNew", "BuyCoinsNew");
        mv.userlvlpage = Page("UserlvlPage", root, 0, 0, 0.7f, 0.3f, 0.2f, "Download", "create", "uselvlpopupclose");
        GameObject tabs = Page("UserTabs", mv.userlvlpage, 0, 0, 0.05f, 0.2f, 0.17f, "prevDownTabs", "popupDown", "popupTop", "popupBgBottom", "nextDownTabs");
        // The two tab groups hold downTab1 to 5 and downTab6 to 10, 0.1 apart inside each group.
        Page("Group1", tabs, 0.1282493f, 0, 0.2f, 0, 0.1f, Names("downTab", 1, 5));
        Page("Group2", tabs, 1.19058f, 0, 0.2f, 0, 0.1f, Names("downTab", 6, 5));
        mv.downloadpage = Page("DownloadlvPage", root, 0, -1.083333f, 0.5f, 0.3f, 0, "Downloadlvlback");
        Gui("Downloadlvlbtn", mv.downloadpage, 0.7f, 0.5f, "Downloadlvlbtn").GetComponent<Downloadlvlbtn>().username_style = new GUIStyle();
        mv.createlvl1 = Page("CreatePage1", root, 0, -1.08f, 0.5f, 0.5f, 0);
        // Ten buttons stepping 0.09 from 0.05, the last at 0.86.
        mv.selectthemepage = Page("SelectThemePage", root, 0, -1.4f, 0.3f, 0.05f, 0.09f, "backSelTheme", "250Mts", "500Mts", "1000Mts", "enterNameSrart", "iceTheme", "nightTheme", "skyTheme", "fantasyTheme", "desertTheme");
        mv.dailychallange = Gui("DialyChallengepopup", root, 0.5f, 0.5f);
        Gui("DialychallengePlaylvlBtn", root, 0.5f, -0.3083245f);
        Gui("dailypopupclose", root, 0.8f, -0.2450356f);
        mv.menubg = Gui("startblack", root, 0.5f, 0.5f);
        // These backgrounds and startblack are full-screen items centered at (0.5, 0.5).
        foreach (string s in new[] { "userblack", "Downloadblurbg", "Creteblurbg" }) Gui(s, root, 0.5f, 0.5f);
        SelectLevelTheme st = root.GetComponent<SelectLevelTheme>();
        // Three selected and three reset textures, one pair per index.
        st.selectedTex = Parts<Texture2D>("selected", null, 3);
        st.resetTex = Parts<Texture2D>("reset", null, 3);
        // The rider and bike of the garage.
        Helmetchange hc = Obj("Helmetobj", null, true, "Helmetchange").GetComponent<Helmetchange>();
        // Nine textures for each row of the garage, one per column of the upgrade page.
        hc.helmettextures = Parts<Texture>("helmet", null, 9);
        hc.jersytextures = Parts<Texture>("jersy", null, 9);
        hc.packtextures = Parts<Texture>("pack", null, 9);
        hc.painttextures = Parts<Texture>("paint", null, 9);
        // biketexturechange reads biketextures[Menu.bikenumber - 1], so bikenumber 1 to 9 picks
        // index 0 to 8; bike 9 uses index 8.
        Obj("BikeBody", null, true, "biketexturechange").GetComponent<biketexturechange>().biketextures = Parts<Texture>("bike", null, 9);
        Obj("Bikeparticlepos", null, true);
        // The user level sliders (the tile lists of the user level, download and create pages).
        SliderControlVertical sv = Obj("sliderVertical", null, true, "SliderControlVertical").GetComponent<SliderControlVertical>();
        // The level template is created hidden, three levels deep under the slider.
        sv.levelObj = Obj("levelObj", Obj("levels", Obj("levelsView", sv.gameObject, true), true), false);
        // Six text parts, and only the first also gets a Button.
        Objs("part", sv.levelObj, 6, true, "Text")[0].AddComponent<UnityEngine.UI.Button>();
        // The tile template is also hidden and carries Tile.
        sv.refObj = Obj("refObj", Obj("tiles", Obj("tilesView", sv.gameObject, true), true), false, "Tile");
        Obj("sliderHorizontal", null, true, "downloadlevelsscroll");
        Obj("slidercreateHorizontal", null, true, "SlidercreatelvlControlHorizontal");
        Wire();
    }

    // A legacy 3D level: the bike (Pro_Bike and its track triggers), the rider's body trigger, the
    // level target (Leveltarget, by its name Editortarget), and a finish and a rock to run into.
    static void Level1()
    {
        Camera("Main Camera").AddComponent<SmoothFollowCs>();
        // One object carries the physics, bike, trigger-check, camera and controller scripts
        // together.
        GameObject bike = Obj("bike", null, true, "Rigidbody", "BoxCollider", "Pro_Bike", "triggercheck", "tireCamSwitch", "Motorcycle_Controller");
        Pro_Bike pb = bike.GetComponent<Pro_Bike>();
        // Three gears with ratios 4, 2 and 1.
        pb.GearRatio = new float[] { 4, 2, 1 };
        pb.meshFrontWheel = Obj("front wheel", bike, true, "Renderer");
        pb.meshRearWheel = Obj("rear wheel", bike, true, "Renderer");
        // The rider's box is a trigger, so it reports contact instead of blocking.
        Obj("rider", bike, true, "CharController", "Rigidbody", "BoxCollider", "BodyTriggerCs").GetComponent<BoxCollider>().isTrigger = true;
        // The body and the body trigger get solid boxes, not triggers.
        foreach (string s in new[] { "body", "body trigger" }) Obj(s, bike, true, "Rigidbody", "BoxCollider");
        Obj("Playerpos", null, true);
        Obj("Leveltarget", null, true, "AudioSource", "Editortarget");
        // Four GUITexture controls under Controls.
        Objs("Control", Obj("Controls", null, true), 4, true, "GUITexture");
        Gui("Alpha", null, 0.5f, 0.5f);
        GameObject finish = Obj("Finish", null, true, "BoxCollider");
        // The finish is recognized by its Finish tag and is a trigger; the rock below keeps a
        // solid box.
        finish.tag = "Finish";
        finish.GetComponent<BoxCollider>().isTrigger = true;
        Obj("rock", null, true, "BoxCollider");
        Wire();
    }
}
