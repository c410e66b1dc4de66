// User levels (J18-J21, J27) through the start's scenes, each test with its own empty level server.
// The menu pages (MENU_BIKEMASTER) and the editor (LevelEditor) are other areas: a test puts the
// page it needs on a small object, and publishes from a bare LevelEditor holding the scripts the
// publish reaches.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class UserLevelTests
{
    static string serverDir;

    // A fresh world (and PlayerPrefs) on gameConfigs, where LevelParser lives.
    static void Boot(bool newServer = true)
    {
        if (newServer) serverDir = Path.Combine(Path.GetTempPath(), "levelserver-" + Guid.NewGuid());
        Environment.SetEnvironmentVariable("LEVEL_SERVER_DIR", serverDir);
        // Engine.Reset runs no OnDisable: unload the last scene first, so its scripts leave the static events.
        Engine.RegisterScene("none", () => { });
        Engine.LoadScene("none");
        Play.Boot();
        // The editor's piece prefabs and scene are the editor area's; for these tests only, a blank
        // piece and a bare LevelEditor with the scripts a publish and an edit reach.
        Engine.RegisterPrefab("OBJECTS/Long1", () => new GameObject("Long1"));
        Engine.RegisterScene("LevelEditor", () =>
        {
            Make("publishPop_BM", false, typeof(publishPop_BM));
            Make("LevelEditorController", true, typeof(LevelEditorController));
            Make("LevelComplte_BikeMaster", true, typeof(LevelComplte_BikeMaster));
            foreach (string n in new[] { "Startpoint", "Playarecontrols", "Playerpos" }) new GameObject(n);
            new GameObject("spublish").AddComponent<GUITexture>();
            GameObject cam = Make("Main Camera", false, typeof(Camera), typeof(SmoothFollowCs), typeof(MainView));
            cam.tag = "MainCamera";
            cam.GetComponent<MainView>().flipbtn.AddComponent<Button>();
            cam.SetActive(true);
        });
        Play.Run("wait 3");
    }

    static GameObject Make(string name, bool active, params Type[] scripts)
    {
        GameObject go = new GameObject(name);
        go.SetActive(false);
        foreach (Type t in scripts) go.AddComponent(t);
        foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>()) Scenes.Fill(mb);
        go.SetActive(active);
        return go;
    }

    // A level saved on the device as saveToServer(true) leaves it; returns its id.
    static string SaveLocal(int n)
    {
        string id = PlayerPrefs.GetString("playfabuserName") + "#" + n, list = PlayerPrefs.GetString("createulevels");
        PlayerPrefs.SetString(id, "<levels skyno='1_2' levelcode='" + id + "' levelname='Rider'><el name='Long1' xx='10' yy='-2' rotz='15' scalex='-1' /><el name='Long1' xx='30' yy='0' rotz='0' scalex='1' /></levels>");
        PlayerPrefs.SetString("createulevels", list.Length < 2 ? id : list + "_" + id);
        PlayerPrefs.SetInt(id + "skyboxnumber", 1);
        PlayerPrefs.SetInt(id + "lvldistance", 2);
        PlayerPrefs.SetString(id + "ispublished", "false");
        PlayerPrefs.SetString(id + "uname", "Rider");
        PlayerPrefs.SetString("lastusername", "Rider");
        prevCreated.overwriteLevelName = id;
        prevCreated.lvledit = true;
        return id;
    }

    // Saves level n, reopens it in the editor and publishes it from the complete page; returns its code.
    static string Publish(int n)
    {
        string id = SaveLocal(n);
        LevelParser.mee.getLevelDataAt(id.Remove(6, 1), true);
        Play.Run("wait 1", "press LevelComplte_BikeMaster Publish", "wait 1");
        prevCreated.lvledit = false; // back in the menu, as AllMenuController_BikeMaster leaves it
        return id.Remove(6, 1);
    }

    [Fact]
    public void J18_CreatedLevelsListEditAndPlay()
    {
        Boot();
        string pub = Publish(1), id2 = SaveLocal(2);
        for (int pass = 0; pass < 2; pass++)
        {
            SlidercreatelvlControlHorizontal list = Make("Slidercreatelvl", true, typeof(SlidercreatelvlControlHorizontal)).GetComponent<SlidercreatelvlControlHorizontal>();
            list.refObj = (GameObject)Resources.Load("Createlvlgroup");
            list.aa = new Sprite[2];
            Make("UserLevels_BM", true, typeof(UserLevels_BM));
            Play.Run("press UserLevels_BM OpenCreatedLvlPop");
            Assert.Equal(pub, GameObject.Find("Button0").GetComponent<prevCreated>().createdlvlcode.text);
            Assert.True(GameObject.Find("Button0").GetComponent<prevCreated>().playBtn.activeSelf);
            Assert.True(GameObject.Find("Button1").GetComponent<prevCreated>().editlvl.activeSelf);
            Play.Run(pass == 0 ? "press Button1 EditLevel" : "press Button0 PlayLevel", "wait 1");
            Assert.Equal(pass == 0 ? "LevelEditor" : "LEVEL_USERS", Application.loadedLevelName);
            Assert.Equal(2, MainView.allobjs.Count);
            Assert.Equal(2, Menu.lvldistance);
            if (pass == 0) Assert.Equal(id2.Remove(6, 1), prevCreated.overwriteLevelName);
            prevCreated.lvledit = false;
        }
    }

    [Fact]
    public void J19_PublishUploadsTheLevelAndShowsItsCode()
    {
        Boot();
        string code = Publish(1), id = code.Insert(6, "#");
        Assert.True(GameObject.Find("publishPop_BM").activeSelf);
        Assert.Equal(id, GameObject.Find("publishPop_BM").GetComponent<publishPop_BM>().publishTxt.text);
        Assert.False(LevelParser.mee.loadingscreen.activeSelf);
        Assert.Equal("true", PlayerPrefs.GetString(id + "ispublished"));
        Assert.Equal(1, PlayerPrefs.GetInt("publishedlevels"));
        Assert.Equal("_" + id, PlayerPrefs.GetString("lastlevel"));
        Assert.Equal(2, File.ReadAllText(Path.Combine(serverDir, code + ".xml")).Split("<el ").Length - 1);
    }

    [Fact]
    public void J20_DownloadByCodePlayFinishCrashAndReplayFromTheList()
    {
        Boot();
        string code = Publish(1);
        Boot(false);
        Make("DownloadLevels_BM", true, typeof(DownloadLevels_BM));
        Play.Run("type inputText ZZZZZZ9", "press DownloadLevels_BM DownLoadLevel", "wait 1");
        Assert.False(LevelParser.mee.loadingscreen.activeSelf);
        Assert.Equal("gameConfigs", Application.loadedLevelName);
        Play.Run("type inputText " + code, "press DownloadLevels_BM DownLoadLevel", "wait 1");
        Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
        Assert.Equal(2, MainView.allobjs.Count);
        Assert.Equal(new Vector3(500, 0, 0), GameObject.Find("LevelComplete_End").transform.position);
        Assert.Equal(code, PlayerPrefs.GetString("ulevelss"));
        Assert.Equal("0_" + code.Insert(6, "#"), PlayerPrefs.GetString("iplayedtheselevels"));
        Assert.Equal("1", File.ReadAllText(Path.Combine(serverDir, code + ".plays")));

        Play.Run("hit BikeCollisionBody LevelComplete_End", "wait 2");
        Assert.True(GameObject.Find("LevelComplte_BikeMaster").activeSelf);
        int score = int.Parse(GameObject.Find("summaryTxt0").GetComponent<Text>().text);
        Assert.InRange(score, 100, 499);
        Assert.Equal(score, PlayerPrefs.GetInt("totalScore_BM"));

        Make("downloadlevelsscroll", true, typeof(downloadlevelsscroll));
        Make("UserLevels_BM", true, typeof(UserLevels_BM));
        Play.Run("wait 0.1", "press UserLevels_BM OpenDownloadedLevels");
        Assert.Equal(code, GameObject.Find("tile1").GetComponent<prevDonloaded>().levelName);
        Play.Run("press tile1 PlayDLoadedLevel", "wait 1", "hit BikeCollisionBody Crash", "wait 1");
        Assert.True(GameObject.Find("LevelFail_BikeMaster").activeSelf);
        Assert.Equal(500, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(code, PlayerPrefs.GetString("ulevelss"));
    }

    [Fact]
    public void J21_BoardListsThePublishedLevelsAndPlaysOne()
    {
        Boot();
        string code1 = Publish(1);
        Publish(2);
        LevelParser.mee.getLevelDataAt(code1, false);
        Play.Run("wait 1");

        GameObject board = Make("SliderControlVertical", false, typeof(SliderControlVertical));
        SliderControlVertical s = board.GetComponent<SliderControlVertical>();
        s.rows = 2;
        s.allBtns = s.TopBtns = new[] { Make("tab0", true, typeof(Button)).GetComponent<Button>(), Make("tab1", true, typeof(Button)).GetComponent<Button>() };
        s.levelObj = Make("LevelTile", true);
        for (int i = 0; i < 6; i++) Make("part" + i, true, i == 0 ? typeof(Button) : typeof(Text)).transform.SetParent(s.levelObj.transform);
        s.refObj = Make("UserLevel", true, typeof(UserLevel_BM));
        s.refObj.GetComponent<UserLevel_BM>().tick.SetActive(false);
        foreach (GameObject tile in new[] { s.levelObj, s.refObj })
        {
            Transform page = Make("page", true).transform;
            page.SetParent(Make("scroll", true).transform);
            tile.transform.SetParent(page);
        }
        board.SetActive(true);
        Play.Run("wait 0.5");
        Assert.True(GameObject.Find("Level1/Level1").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Level2/Level2").GetComponent<Button>().interactable);
        Assert.Equal(2, MironoJsonListParser.AllUserLevelsList.Count);

        Play.Run("press SliderControlVertical CreateNewUserLevels");
        UserLevel_BM row = GameObject.Find("UserLevel(Clone)").GetComponent<UserLevel_BM>();
        Assert.Equal(" : " + code1.Insert(6, "#"), row.Code.text);
        Assert.Equal(" 1", row.totalPlays.text);
        Assert.True(row.tick.activeSelf);
        Play.Run("press UserLevel(Clone) LoadThisLevel", "wait 1");
        Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
        Assert.Equal("2", File.ReadAllText(Path.Combine(serverDir, code1 + ".plays")));
    }

    [Fact]
    public void J27_AnotherServerVersionSlidesInTheUpdatePopup()
    {
        Environment.SetEnvironmentVariable("LEVEL_SERVER_VERSION", "22");
        try { Boot(); Play.Run("wait 1"); }
        finally { Environment.SetEnvironmentVariable("LEVEL_SERVER_VERSION", null); }
        Engine.RegisterScene("Menu", () => { });
        Assert.False(Premenu.runWithOutStop);
        Assert.Equal(0.8f, GameObject.Find("CloseBtn").transform.position.y, 3);
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        Console.SetOut(output);
        try { Play.Run("tap updateBtn"); }
        finally { Console.SetOut(console); }
        Assert.Contains("OpenURL: market://details?id=com.example.stuntman3d", output.ToString());
        Play.Run("tap CloseBtn", "wait 0.7");
        Assert.True(Premenu.runWithOutStop);
        Assert.Equal(-0.65f, GameObject.Find("CloseBtn").transform.position.y, 3);
        Play.Run("wait 0.5");
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
