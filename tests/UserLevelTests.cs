// User levels from typed commands through the start's scenes: a level is built in
// LevelEditor from the menu (MENU_BIKEMASTER), published to the level server stand-in (a new empty
// folder per test), listed, downloaded and played in LEVEL_USERS.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class UserLevelTests
{
    /// <summary>
    /// Static so that Menu(false) boots a second device against the same server folder the first
    /// one published to.
    /// </summary>
    static string serverDir;

    // A fresh world and PlayerPrefs file (a new device), in the menu; a new level server unless kept.
    static void Menu(bool newServer = true)
    {
        // The folder lies under Play.Temp, which is removed when the process exits.
        if (newServer) serverDir = Path.Combine(Play.Temp, "levelserver-" + Guid.NewGuid());
        Environment.SetEnvironmentVariable("LEVEL_SERVER_DIR", serverDir);
        Play.Boot();
        Play.Run("wait 2.5", "press MenuAdHandler Close", "wait 1.7");
        // Marks the editor tutorial as already offered.
        PlayerPrefs.SetString("Onceshow", "true");  // the editor's tutorial was offered
    }

    // From the menu: a new level of the given palette items, test-ridden to the finish (saved on the device).
    static void Build(string name, params string[] items)
    {
        // Opens the editor from the user-level pages with the name typed into inputVal.
        Play.Run("press MenuPage OpenUserLevels", "press UserLevels OpenCreatedLvlPop", "press CreatedLevels OpenCreateNewPop",
            "type inputVal " + name, "press CreateNewLevel OpenEditor", "wait 1.5");
        for (int i = 0; i < items.Length; i++)
            Play.Run("press " + items[i] + " OpenSubTypes", "press InvSubObj selectObject", "tap " + (440 + 300 * i) + " 300", "wait 0.1");
        // The test ride must reach LevelComplete_End, which saves the level on the device.
        Play.Run("press MainView gotoTestScene", "wait 2.1", "hit BikeCollisionBody LevelComplete_End", "wait 1.6");
    }

    // Builds a level, publishes it and goes home; returns its code (the id without '#').
    static string Publish(string name, params string[] items)
    {
        Build(name, items);
        Play.Run("press LevelComplete Publish", "wait 0.5", "press PublishPop GoHome", "wait 2");
        // The id keeps '#' at index 6. Other tests rebuild it with code.Insert(6, "#").
        return LevelParser._FileName.Replace("#", "");
    }

    static T Get<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

    [Fact]
    public void CreatedLevelsListEditAndPlay()
    {
        Menu();
        // Rider is published, while Hills is only built and saved. The list shows the published
        // one as Button0 and the saved one as Button1.
        string pub = Publish("Rider", "InventoryObj", "InventoryObj0");
        Build("Hills", "InventoryObj1", "InventoryObj2", "InventoryObj");
        Play.Run("press LevelComplete GoHome", "wait 2", "press MenuPage OpenUserLevels", "press UserLevels OpenCreatedLvlPop");
        prevCreated published = Get<prevCreated>("Button0"), saved = Get<prevCreated>("Button1");
        Assert.Equal(pub, published.createdlvlcode.text);
        Assert.True(published.playBtn.activeSelf && published.sharebtn.activeSelf && !published.editlvl.activeSelf);
        Assert.True(saved.editlvl.activeSelf && !saved.playBtn.activeSelf);
        Assert.Equal("Hills", saved.lvlname.text);

        Play.Run("press Button1 EditLevel", "wait 1.5");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
        // Going by these tests, InventoryObj gives Long1, InventoryObj0 gives Long2, InventoryObj1
        // gives Long3 and InventoryObj2 gives Up1.
        Assert.Equal(new[] { "Long3", "Up1", "Long1" }, MainView.allobjs.Select(o => o.name));
        // With two levels built, createulevels holds two ids joined by '_'. Part 1 is Hills, the
        // level being edited.
        Assert.Equal(PlayerPrefs.GetString("createulevels").Split('_')[1], prevCreated.overwriteLevelName.Insert(6, "#"));

        Play.Run("press LevelComplete GoHome", "wait 2", "press MenuPage OpenUserLevels", "press UserLevels OpenCreatedLvlPop",
            "press Button0 PlayLevel", "wait 1");
        Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
        // Button0 plays Rider, the published level, in LEVEL_USERS.
        Assert.Equal(new[] { "Long1", "Long2" }, MainView.allobjs.Select(o => o.name));
    }

    [Fact]
    public void PublishUploadsTheLevelAndShowsItsCode()
    {
        Menu();
        Build("Rider", "InventoryObj", "InventoryObj0");
        Play.Run("press LevelComplete Publish", "wait 0.5");
        // With only one level built, createulevels holds just that level's id.
        string id = PlayerPrefs.GetString("createulevels");
        Assert.True(GameObject.Find("PublishPop"));
        Assert.Equal(id, Get<publishPop_BM>("PublishPop").publishTxt.text);
        Assert.False(LevelParser.mee.loadingscreen.activeSelf);
        Assert.Equal("true", PlayerPrefs.GetString(id + "ispublished"));
        Assert.Equal(1, PlayerPrefs.GetInt("publishedlevels"));
        Assert.Equal("_" + id, PlayerPrefs.GetString("lastlevel"));
        // The server copy, named by the id without '#' plus .xml, must match the level text stored
        // on the device under the id.
        Assert.Equal(PlayerPrefs.GetString(id), File.ReadAllText(Path.Combine(serverDir, id.Replace("#", "") + ".xml")));
    }

    // Replay on the publish popup reopens the level just published, as it was published: made in this run, then with a piece added.
    [Fact]
    public void ReplayReopensThePublishedLevelInTheEditor()
    {
        Menu();
        Build("Rider", "InventoryObj", "InventoryObj0");
        Play.Run("press LevelComplete Publish", "wait 0.5", "press PublishPop Replay", "wait 1.5");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
        // The Where filter skips destroyed entries, which Unity's bool conversion treats as false.
        Assert.Equal(new[] { "Long1", "Long2" }, MainView.allobjs.Where(o => o).Select(o => o.name));
        Play.Run("press InventoryObj1 OpenSubTypes", "press InvSubObj selectObject", "tap 1040 300", "press MainView gotoTestScene", "wait 2.1",
            "hit BikeCollisionBody LevelComplete_End", "wait 1.6", "press LevelComplete Publish", "wait 0.5", "press PublishPop Replay", "wait 1.5");
        Assert.Equal(new[] { "Long1", "Long2", "Long3" }, MainView.allobjs.Where(o => o).Select(o => o.name));
        // After the second publish and Replay, the open level still has the id stored under
        // createulevels.
        Assert.Equal(PlayerPrefs.GetString("createulevels"), LevelParser._FileName);
    }

    // Invite from the level-complete page (no text: the share's default) and from the publish popup (the level's code).
    [Fact]
    public void InviteHandsItsTextToTheShare()
    {
        Menu();
        Build("Rider", "InventoryObj");
        Play.Run("press LevelComplete InviteFriends", "press LevelComplete Publish", "wait 0.5", "press PublishPop InviteFriends");
        // The level-complete invite shares an empty string, and the publish popup's invite shares
        // the text with the id.
        Assert.Equal(new[] { "", "This is so cool! I have created a customised level code: " + PlayerPrefs.GetString("createulevels")
            + " Try this challenge and tap to Play this level now!" }, CaltaVoLibHandler.Instance.shared);
    }

    [Fact]
    public void DownloadByCodePlayFinishCrashAndReplayFromTheList()
    {
        Menu();
        string code = Publish("Rider", "InventoryObj", "InventoryObj0");
        // A second boot with a new prefs file but the kept server folder acts as another device.
        Menu(false);
        Play.Run("press MenuPage OpenUserLevels", "press UserLevels OpenDownloadedLevels",
            "type inputText ZZZZZZ9", "press DownloadLevels DownLoadLevel", "wait 1");
        Assert.False(LevelParser.mee.loadingscreen.activeSelf);
        Assert.True(GameObject.Find("DownloadLevels"));
        Play.Run("type inputText " + code, "press DownloadLevels DownLoadLevel", "wait 1");
        Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
        Assert.Equal(2, MainView.allobjs.Count);
        Assert.Equal(code, PlayerPrefs.GetString("ulevelss"));
        // The played list records the level with its '#' put back at index 6.
        Assert.Equal("0_" + code.Insert(6, "#"), PlayerPrefs.GetString("iplayedtheselevels"));
        // The server's .plays file counts the download as one play.
        Assert.Equal("1", File.ReadAllText(Path.Combine(serverDir, code + ".plays")));

        Play.Run("hit BikeCollisionBody LevelComplete_End", "wait 2");
        Assert.True(GameObject.Find("LevelComplte_BikeMaster"));
        int score = int.Parse(Get<Text>("summaryTxt0").text);
        // The test expects the score between 100 and 499. On a fresh device the stored total
        // equals this one ride's score.
        Assert.InRange(score, 100, 499);
        Assert.Equal(score, PlayerPrefs.GetInt("totalScore_BM"));

        Play.Run("press LevelComplte_BikeMaster GoHome", "wait 2", "press MenuPage OpenUserLevels", "press UserLevels OpenDownloadedLevels");
        Assert.Equal(code, Get<prevDonloaded>("tile1").downloadlvlcodetext.text);
        Play.Run("press tile1 PlayDLoadedLevel", "wait 1", "hit BikeCollisionBody Crash", "wait 1");
        Assert.True(GameObject.Find("LevelFail_BikeMaster"));
        Assert.Equal(1500, PlayerPrefs.GetInt("totalCoins_BM"));
        // The crash leaves the last downloaded code in place.
        Assert.Equal(code, PlayerPrefs.GetString("ulevelss"));
    }

    [Fact]
    public void BoardListsThePublishedLevelsAndPlaysOne()
    {
        Menu();
        string code1 = Publish("Rider", "InventoryObj");
        Publish("Hills", "InventoryObj0");
        Menu(false);
        Play.Run("press MenuPage OpenUserLevels", "wait 0.5");
        // Two levels are on the server and this device has cleared none, so tile 1 is open and
        // tile 2 is locked.
        Assert.True(GameObject.Find("Level1/Level1").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Level2/Level2").GetComponent<Button>().interactable);

        Play.Run("press SliderControlVertical CreateNewUserLevels");
        UserLevel_BM[] rows = GameObject.Find("UserLevelScroll/page").GetComponentsInChildren<UserLevel_BM>();
        // Rows come in publish order. The code shows with its '#' and the play count starts at 0.
        Assert.Equal(new[] { "Rider", "Hills" }, rows.Select(r => r.Name.text));
        Assert.Equal(" : " + code1.Insert(6, "#"), rows[0].Code.text);
        Assert.Equal(" 0", rows[0].totalPlays.text);
        Assert.False(rows[0].tick.activeSelf);
        Play.Run("press UserLevel(Clone) LoadThisLevel", "wait 1");
        Assert.Equal("LEVEL_USERS", Application.loadedLevelName);
        // Loading a level from the board counts one play on the server.
        Assert.Equal("1", File.ReadAllText(Path.Combine(serverDir, code1 + ".plays")));
    }

    // The ladder: tile n shows the server's n-th level on the board and plays it; clearing it opens tile n+1; a tile past the
    // server's levels shows no board, and nothing throws.
    [Fact]
    public void LadderTileOpensTheServerLevelAndClearingItOpensTheNext()
    {
        Menu();
        // Both levels are published before the loop. Tile n plays the server's n-th level:
        // clearing tile 1 opens tile 2, and clearing that opens tile 3, past the two levels.
        string[] codes = { Publish("Rider", "InventoryObj"), Publish("Hills", "InventoryObj0") }, makers = { "Rider", "Hills" };
        for (int n = 1; n <= 3; n++)
        {
            Play.Run("press MenuPage OpenUserLevels", "wait 0.5");
            Assert.True(GameObject.Find("Level" + n + "/Level" + n).GetComponent<Button>().interactable);
            Play.Run("press SliderControlVertical OpenLevel Level" + n + "/Level" + n, "wait 0.5");
            // Tile 3 has no server level, so the loop stops after opening it.
            if (n == 3) break;
            // Board parts 5 and 7 show the level's code and its maker's name.
            Assert.Equal(new[] { codes[n - 1], makers[n - 1] }, new[] { Get<Text>("levelBoard/part5").text, Get<Text>("levelBoard/part7").text });
            Play.Run("press SliderControlVertical StartCreatedlevelGame levelBoard/part5", "wait 1", "hit BikeCollisionBody LevelComplete_End", "wait 2",
                "press LevelComplte_BikeMaster GoHome", "wait 2");
        }
        Assert.False(GameObject.Find("levelBoard"));
        // Play.Log holds every printed line since the boot, so an exception message anywhere in
        // this run fails the test.
        Assert.DoesNotContain(Play.Log, l => l.Contains("Exception"));
    }

    // Past 600 levels played on the ladder, the board has a tile for each and one more, locked.
    [Fact]
    public void ThePlayerPast600LevelsHasATileForEach()
    {
        Menu();
        // With 700 levels recorded as played, tiles up to 700 are open and tile 701 is the first
        // locked one.
        PlayerPrefs.SetInt("Editor_levelsplayed", 700);
        Play.Run("press MenuPage OpenUserLevels", "wait 0.5");
        Assert.True(GameObject.Find("Level700/Level700").GetComponent<Button>().interactable);
        Assert.False(GameObject.Find("Level701/Level701").GetComponent<Button>().interactable);
    }

    [Fact]
    public void AnotherServerVersionSlidesInTheUpdatePopup()
    {
        Environment.SetEnvironmentVariable("LEVEL_SERVER_VERSION", "22");
        // The version is set only for the boot and cleared in finally, so later tests see no
        // version.
        try { Play.Boot(); Play.Run("wait 3"); }
        finally { Environment.SetEnvironmentVariable("LEVEL_SERVER_VERSION", null); }
        Assert.False(Premenu.runWithOutStop);
        // The close button sits at y 0.8, compared to 3 decimal places, while the popup is slid
        // in.
        Assert.Equal(0.8f, GameObject.Find("CloseBtn").transform.position.y, 3);
        StringWriter output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output goes to this writer only for the tap, so the OpenURL line can be read
        // from it. Play's log writer is restored in finally.
        Console.SetOut(output);
        try { Play.Run("tap updateBtn"); }
        finally { Console.SetOut(console); }
        Assert.Contains("OpenURL: market://details?id=", output.ToString());
        Play.Run("tap CloseBtn", "wait 0.7");
        Assert.True(Premenu.runWithOutStop);
        // After 0.7 s the close button has slid down to -0.65.
        Assert.Equal(-0.65f, GameObject.Find("CloseBtn").transform.position.y, 3);
        Play.Run("wait 0.5");
        // Another 0.5 s later the Menu scene is loaded.
        Assert.Equal("Menu", Application.loadedLevelName);
    }
}
