using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class EditorTests
{
    // The menu's new-level popup, reached as the player does (user levels -> created levels -> new).
    static CreateNewLevel_BM Popup(string name, bool tutorialSeen, int lastLength = 1)
    {
        Play.Boot();
        Play.Run("wait 2.5", "press MenuAdHandler Close", "wait 1.7", "press UI_Manager ButtonClick apply", "wait 2");
        if (tutorialSeen) PlayerPrefs.SetString("Onceshow", "true");
        Menu.lvldistance = lastLength;  // the last level's length
        Play.Run("press MenuPage OpenUserLevels", "wait 1", "press UserLevels OpenCreatedLvlPop", "wait 1",
            "press CreatedLevels OpenCreateNewPop", "wait 1", "type inputVal " + name);
        return GameObject.Find("CreateNewLevel").GetComponent<CreateNewLevel_BM>();
    }

    // A piece from the inventory palette (InventoryObj is item 0, InventoryObj<i> item i+1), dropped by a tap at x, y.
    static string[] Place(string item, int x, int y)
    {
        return new[] { "press " + item + " OpenSubTypes", "press InvSubObj selectObject", "tap " + x + " " + y, "wait 0.1" };
    }

    static GameObject[] Pieces() { return MainView.allobjs.Where(o => o).ToArray(); }

    [Fact]
    public void ANewLevelIsBuiltEditedAndSavedOnTheDevice()
    {
        CreateNewLevel_BM pop = Popup("Hills", false, 3);
        Assert.Equal(1, Menu.lvldistance);  // the popup opens on 250
        pop.SelectedDistance(500);
        pop.OpenEditor();  // the first time offers the tutorial; declining opens the editor
        pop.Closeseethetut();
        Play.Run("wait 4");
        Assert.Equal("LevelEditor", Application.loadedLevelName);
        Assert.Equal(new Vector3(120, -4, 0), GameObject.Find("LevelComplete_End").transform.position);
        Play.Run(Place("InventoryObj", 440, 300).Concat(Place("InventoryObj0", 740, 300)).Concat(Place("InventoryObj1", 1040, 300)).ToArray());
        Assert.Equal(new[] { "Long1", "Long2", "Long3" }, Pieces().Select(o => o.name));
        Assert.All(Pieces(), o => Assert.Equal("Inventory", o.tag));
        Play.Run("drag 440 300 540 400",  // moves Long1 by (1, 1)
            "drag 740 400 540 600",         // turns it a quarter by its gizmo's RotatingPlane
            "press RTControllers FlipObj",
            "tap 740 300", "tap 1220 300",  // selects Long2, then the delete box
            "drag 600 150 400 150",         // pans
            "press MainView ZoomInStarts", "press MainView ZoomIn",
            "press ThemesList ShowThemesList", "press ThemeObj0 changeTheme",
            "press Editortarget PauseGame");
        Assert.Equal(new[] { "Long1", "Long3" }, Pieces().Select(o => o.name));
        Assert.True(Camera.main.transform.position.x > 22);
        Assert.Equal(59.8f, Camera.main.fieldOfView, 3);
        string id = PlayerPrefs.GetString("createulevels");
        Assert.Equal(PlayerPrefs.GetString("playfabuserName") + "#1", id);
        Assert.Equal("<levels skyno='1_2' levelcode='" + id + "' levelname='Hills'><el name='Long1' xx='21' yy='10.4' rotz='89.99999' scalex='-1' />"
            + "<el name='Long3' xx='26' yy='9.4' rotz='0' scalex='1' /></levels>", PlayerPrefs.GetString(id));
        Assert.Equal(new object[] { 1, 2, "false", "Hills", 1, "Hills" }, new object[] { PlayerPrefs.GetInt(id + "skyboxnumber"), PlayerPrefs.GetInt(id + "lvldistance"),
            PlayerPrefs.GetString(id + "ispublished"), PlayerPrefs.GetString(id + "uname"), PlayerPrefs.GetInt("Levels_created"), PlayerPrefs.GetString("lastusername") });
    }

    [Fact]
    public void TestRideCrashesBackToEditingAndFinishesOnTheCompletePage()
    {
        Popup("Ride", true).OpenEditor();
        Play.Run(new[] { "wait 1.2" }.Concat(Place("InventoryObj", 640, 300)).Concat(new[] { "press MainView gotoTestScene", "wait 2.1" }).ToArray());
        Assert.True(MainView.nowinTestMode);
        Assert.Equal(GameObject.Find("Playerpos").transform.position, MainView.mee.originalBike.transform.position);
        Assert.False(GameObject.Find("Long1/body").GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(GameObject.Find("EditBtn") && !GameObject.Find("TestBtn"));
        Play.Run("hit coll_head Long1", "wait 0.6");
        Assert.False(MainView.nowinTestMode || RBike.obj || GameObject.Find("EditBtn"));
        Assert.True(GameObject.Find("Long1/body").GetComponent<Rigidbody2D>().isKinematic);
        Play.Run("press MainView gotoTestScene", "wait 2.1", "press MainView gotoEditScene");
        Assert.False(MainView.nowinTestMode || RBike.obj);
        Play.Run("press MainView gotoTestScene", "wait 2.1", "hit BikeCollisionBody LevelComplete_End", "wait 1.6");
        Assert.True(GameObject.Find("LevelComplete"));
        string id = PlayerPrefs.GetString("createulevels");
        Assert.Contains("<el name='Long1'", PlayerPrefs.GetString(id));
        Play.Run("press LevelComplete RetryLevelEditor");
        Assert.False(MainView.nowinTestMode || GameObject.Find("LevelComplete"));
        Assert.True(GameObject.Find("TestBtn"));
    }

    [Fact]
    public void SavedLevelLoadsBackWithTheSamePieces()
    {
        Popup("Loop", true).OpenEditor();
        Play.Run(new[] { "wait 1.2" }.Concat(Place("InventoryObj", 440, 300)).Concat(Place("InventoryObj2", 740, 200))
            .Concat(new[] { "press RTControllers FlipObj", "press Editortarget PauseGame", "press Editortarget continueGame" }).ToArray());
        GameObject[] before = Pieces();
        string saved = string.Join(" ", Pieces().Select(o => o.name + o.transform.position + o.transform.eulerAngles + o.transform.localScale));
        string id = PlayerPrefs.GetString("createulevels");
        LevelParser.mee.getLevelDataAt(id.Replace("#", ""), true);  // as the created-levels list's Edit does
        Play.Run("wait 0.5");
        Assert.All(before, o => Assert.False(o));  // the editor reloaded with new pieces
        Assert.Equal(saved, string.Join(" ", Pieces().Select(o => o.name + o.transform.position + o.transform.eulerAngles + o.transform.localScale)));
    }

    [Fact]
    public void TheTutorialLeadsThroughItsStepsAndEndsInTheMenu()
    {
        CreateNewLevel_BM pop = Popup("Tut", false);
        pop.OpenEditor();
        Assert.True(pop.Seethetutobj.activeSelf);
        Assert.Equal("true", PlayerPrefs.GetString("Onceshow"));
        pop.Gototut();
        Play.Run("wait 4", "drag 640 100 640 500", "tap 100 50", "wait 0.2");  // pans down to the drop box (x 20..30, y -3.7..-3)
        Assert.Equal("LevelEditor_tut_new", Application.loadedLevelName);
        GameObject[] help = GameObject.Find("Help_images").GetComponent<TutSprite>().tutImages;
        int[] steps = { 0, 1, 2, 4, 5, 6, 7 }, shown = { 0, 1, 2, 3, 4, 4, 6 };  // Helpcount before each act, help image after it
        string[][] acts = { new[] { "press InventoryObj OpenSubTypes", "press InvSubObj selectObject" }, new[] { "tap 940 225" },
            new[] { "drag 940 225 940 425" }, new[] { "press MainView gotoEndPoint" }, new[] { "press MainView gotoStartPoint" },
            new[] { "press MainView gotoTestScene", "wait 2.1" }, new[] { "hit BikeCollisionBody LevelComplete_End" } };
        for (int i = 0; i < acts.Length; i++)
        {
            Assert.Equal(steps[i], Tutorialhelp.Helpcount);
            Play.Run(acts[i].Concat(new[] { "wait 0.6" }).ToArray());
            Assert.True(help[shown[i]].activeSelf);
        }
        Assert.Equal(8, Tutorialhelp.Helpcount);
        Assert.True(GameObject.Find("okBtn"));
        Play.Run("press Tutorialhelp gotoEditor", "wait 2");
        Assert.Equal("MENU_BIKEMASTER", Application.loadedLevelName);
        // A level made after the tutorial deletes its piece by the delete box, with no trace of the tutorial's help.
        Play.Run(new[] { "press MenuPage OpenUserLevels", "wait 1", "press UserLevels OpenCreatedLvlPop", "wait 1", "press CreatedLevels OpenCreateNewPop",
            "wait 1", "type inputVal Next", "press CreateNewLevel OpenEditor", "wait 1.2" }.Concat(Place("InventoryObj", 640, 300)).Concat(new[] { "tap 640 300", "tap 1220 300" }).ToArray());
        Assert.Empty(Pieces());
        Assert.DoesNotContain(Play.Log, l => l.Contains("Exception"));
    }

    // A press on the delete box's place with no piece selected deletes nothing and throws nothing.
    [Fact]
    public void TheDeleteBoxWithNothingSelectedDoesNothing()
    {
        Popup("Box", true).OpenEditor();
        Play.Run(new[] { "wait 1.2", "tap 1250 550" }.Concat(Place("InventoryObj", 640, 300)).Concat(new[] { "tap 640 300", "tap 1220 300", "tap 1220 300" }).ToArray());
        Assert.Empty(Pieces());
        Assert.DoesNotContain(Play.Log, l => l.Contains("Exception"));
    }

    // The view panned after an end-point press in the first seconds stays put (the start's drift ends), and a click that starts
    // no drag (in the bottom strip while paused) sets off no coast of the last pan.
    [Fact]
    public void APanHoldsAfterAnEarlyEndPointPressAndAPausedClick()
    {
        Popup("Pan", true).OpenEditor();
        Play.Run("wait 1.2", "press MainView gotoEndPoint", "wait 4", "drag 600 150 400 150", "wait 2");
        float x = Camera.main.transform.position.x;
        Assert.True(x > 26);
        Play.Run("press Editortarget PauseGame", "tap 640 50", "press Editortarget continueGame", "wait 1");
        Assert.Equal(x, Camera.main.transform.position.x, 1);
    }

    // With snapping on, a piece grabbed off its centre moves with the pointer and lands on the grid.
    [Fact]
    public void ASnappedDragLandsOnTheGrid()
    {
        Popup("Snap", true).OpenEditor();
        Play.Run(new[] { "wait 4" }.Concat(Place("InventoryObj", 640, 300)).ToArray());
        RTController.SnapOn = true;
        Vector3 before = Pieces()[0].transform.position;
        Play.Run("drag 660 320 960 620");  // 3 units up and right, grabbed 0.2 off the centre
        Vector3 after = Pieces()[0].transform.position;
        Assert.Equal(new Vector2(Mathf.Round(after.x), Mathf.Round(after.y)), (Vector2)after);
        Assert.InRange(after.x - before.x, 2.5f, 3.5f);
        Assert.InRange(after.y - before.y, 2.5f, 3.5f);
    }

    // A level saved on a device with comma decimals, by a maker whose name has an apostrophe and a bracket, opens on another device.
    [Fact]
    public void ALevelSavedUnderCommaDecimalsWithAQuotedNameOpensElsewhere()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Popup("Rider's <b>", true).OpenEditor();
            Play.Run(new[] { "wait 1.5" }.Concat(Place("InventoryObj", 640, 300)).Concat(new[] { "press Editortarget PauseGame", "press Editortarget continueGame" }).ToArray());
            Vector3 saved = Pieces()[0].transform.position;
            Assert.NotEqual(Mathf.Round(saved.y), saved.y);
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            LevelParser.mee.getLevelDataAt(PlayerPrefs.GetString("createulevels").Replace("#", ""), true);
            Play.Run("wait 0.5");
            Assert.Equal(saved, Pieces()[0].transform.position);
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }
}
