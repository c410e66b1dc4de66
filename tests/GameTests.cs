// Races in Game_Main, reached from the menu as a player does.
using UnityEngine;
using UnityStandIn;
using Xunit;

public class GameTests
{
    // The menu, with the given progress and coins.
    static void Menu(int unlocked, int coins)
    {
        Play.Boot();
        Play.Run("wait 2.5", "press MenuAdHandler Close", "wait 1.7", "press UI_Manager ButtonClick apply", "wait 2", "press DailyBonus Close");
        MoveCamera.StartPrev = false;
        PlayerPrefs.SetInt("levelsUnlocked_WA", unlocked);
        PlayerPrefs.SetInt("totalCoins_BM", coins);
    }

    // Level n from the _m level page: its tile, then "race" on the level page and on the bike page.
    static void Race(int n, int unlocked = 1, int coins = 0)
    {
        Menu(unlocked, coins);
        Play.Run("press UI_Manager ButtonClick levelpage", "wait 1.5");
        RaceFromLevelPage(n);
    }

    static void RaceFromLevelPage(int n)
    {
        Play.Run("tap Level(" + (n - 1) + ")", "press UI_Manager ButtonClick race", "wait 1.5", "press UI_Manager ButtonClick race", "wait 2");
    }

    static string Text(string name) { return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text; }

    [Fact]
    public void RaceALevelToTheFinish()
    {
        // The _BM pages: a world, its first tile, the upgrade page's play.
        Menu(1, 0);
        Play.Run("press MenuPage OpenWorldSelection false", "press SelectWorld OpenLevelSelection 1", "wait 1",
            "press LevelSelection OpenUpgrade", "press UpgradePage GotoLevel", "wait 2",
            "hit Star0 BikeCollisionBody", "hit Star1 BikeCollisionBody", "hit Finish BikeCollisionBody", "wait 1.6");
        Assert.Equal("Game_Main", Application.loadedLevelName);
        InGameProfile_Update profile = Object.FindObjectOfType<InGameProfile_Update>();   // the player's picture in the race
        Assert.Same(profile.msprite_profile[0], profile.ProfilePic.sprite);
        Assert.NotNull(GameObject.Find("LevelComplte_BikeMaster"));
        Assert.Equal(1000, PlayerPrefs.GetInt("totalScore_BM"));
        Assert.Equal(1000, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_WA"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelStars0"));
        Assert.NotNull(GameObject.Find("star1"));
        Assert.Null(GameObject.Find("star2"));
        Assert.Equal("1000", Text("summaryTxt2"));
        // Next: back to the level page, where the _m path races level 2.
        Play.Run("press LevelComplte_BikeMaster NextLevel", "wait 2");
        Assert.Equal(1, PlayerPrefs.GetInt("LastPlayedLevel"));
        Assert.True(GameObject.Find("LevelPage"));
        RaceFromLevelPage(2);
        Assert.Equal(1, StaticVariables_m.CurrentLevelNo);
        Play.Run("hit Finish BikeCollisionBody", "wait 1.6");
        Assert.Equal(2500, PlayerPrefs.GetInt("totalScore_BM"));
        Assert.Equal(3, PlayerPrefs.GetInt("levelsUnlocked_WA"));
    }

    // The loading spinner (loadRotater, which no scene here holds) shows the race's load as a percent.
    [Fact]
    public void LoadingSpinnerShowsThePercent()
    {
        Menu(1, 0);
        GameObject go = new GameObject("spinner");
        go.SetActive(false);
        TextMesh text = (go.AddComponent<loadRotater>().loadingTxt = go.AddComponent<TextMesh>());
        go.SetActive(true);
        Object.DontDestroyOnLoad(go);
        Play.Run("press UI_Manager ButtonClick levelpage", "wait 1.5");
        RaceFromLevelPage(1);
        Assert.Equal("Game_Main", Application.loadedLevelName);
        Assert.Equal("90%", text.text);
    }

    [Fact]
    public void CrashContinueByVideoThenFailAndSkip()
    {
        Race(1, 1, 9500);
        Play.Run("hit SavePoint BikeCollisionBody", "hit BombShape coll_front_wheel", "wait 0.6");
        Assert.NotNull(GameObject.Find("watchVideo_bikemaster"));
        Assert.Null(GameObject.Find("LevelFail_BikeMaster"));
        Play.Run("press watchVideo_bikemaster Watchvideo_ad WatchBtn", "wait 0.2");
        Assert.Equal(100f, RBike.obj.transform.parent.position.x);  // reloaded at the save point
        Play.Run("hit coll_head Ground", "wait 0.6", "press watchVideo_bikemaster close_pop");
        Assert.NotNull(GameObject.Find("LevelFail_BikeMaster"));
        Assert.Equal("500", Text("mtext_rewardFail"));
        Assert.Equal(10000, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(900, GameController.levelscores[0]);
        Play.Run("press SkipLevel_BM Open", "press SkipLevel_BM SkipLevel");  // the fail page's skip button
        Assert.Equal(0, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_WA"));
        Assert.Equal(1, PlayerPrefs.GetInt("LastPlayedLevel"));
        Assert.Equal("MENU_BIKEMASTER", loading.sceneName);
    }

    [Fact]
    public void RideControlsZonesTrackObjectsAndTestScene()
    {
        Race(1);
        Play.Run("press MainCamera SkipIntro", "wait 2", "tap ForwardInput", "tap LeftLean", "hit CamZone0 coll_front_wheel");
        Assert.True(SmoothFollowCs.mee.enabled && !Camera.main.GetComponent<MoveCamera>().enabled);
        Assert.True(RBike.obj.backwheel.angularVelocity < 0);
        Assert.Equal(8f, RBike.obj.GetComponent<Rigidbody2D>().angularVelocity);
        Assert.True(SmoothFollowCs.mee.Islongview4);
        Play.Run("hit Trigger0 coll_front_wheel", "hit Trigger1 coll_front_wheel", "hit Booster coll_front_wheel", "hit Release coll_front_wheel", "wait 1.2");
        Assert.DoesNotContain(Play.Log, l => l.StartsWith("ERROR: hit"));   // the booster and the release are in the level and reached
        Assert.False(GameObject.Find("piece0").GetComponent<Rigidbody2D>().isKinematic);
        Transform mover = GameObject.Find("Mover").transform;
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(3f, mover.localPosition.x, 3);
        Assert.False(mover.GetComponent<Rigidbody2D>().isKinematic);
        Assert.True(GameObject.Find("Lift").transform.position.x > 30);  // on its way to LiftTop
        Play.Run("hit coll_head Ground", "wait 0.6");
        Assert.Equal(0f, mover.localPosition.x);  // LevelResetHandler as the fail page opens
        Play.Run("hit helmet Hipp", "wait 0.1", "tap LeftLean");
        Pro_Bike bike = Object.FindObjectOfType<Pro_Bike>();
        Assert.Equal("BikeTestingScene", Application.loadedLevelName);
        Assert.True(bike.CharBody.velocity.z < 0);
        Play.Run("key R", "tap resetbtn");
        Assert.NotSame(bike, Object.FindObjectOfType<Pro_Bike>());
    }

    // The lift on a raised track rises by its height from where it stands; a flame burns while its death
    // collider is on; a carrier at its target hands the bike back and lowers its front gate once.
    [Fact]
    public void TrackLiftFlameAndCarrier()
    {
        Race(1);
        Play.Run("press MainCamera SkipIntro", "wait 2");
        Transform lift = GameObject.Find("Lift").transform;
        GameObject.Find("Track1").transform.position = new Vector3(0, 5, 0);
        Play.Run("hit Trigger1 coll_front_wheel", "wait 0.2");
        Assert.InRange(lift.localPosition.y, 1.5f, 2.5f);
        FlameTrigger flame = Play.Make<FlameTrigger>("Flame");
        flame.gameObject.AddComponent<BoxCollider2D>();   // its death collider, found at Start
        flame.mf_DelayInFire = 2;
        Play.Run("wait 0.1");
        Assert.True(flame.box_colDeath.enabled && flame.part_flameEffect.isPlaying);
        truckCarrier carrier = Play.Make<truckCarrier>("Carrier");
        carrier.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
        carrier.posToIncrease = 1;
        RBike.obj.BikeParent = new GameObject("BikeParent");   // the rig rides in a holder under BikeParent
        Transform holder = new GameObject("BikeHolder").transform;
        holder.parent = RBike.obj.BikeParent.transform;
        RBike.obj.transform.parent.parent = holder;
        Play.Run("hit Carrier coll_front_wheel", "wait 5");
        Assert.Same(RBike.obj.BikeParent.transform, holder.parent);
        Assert.Equal(-1f, carrier.frontGate.transform.position.y, 3);
    }

    // The legacy 3D level: the bike touching Dynamite crashes and blasts; a jump pushes only what has a
    // body, not the rock it hits; a falling trigger both wheels touch drops its pieces once.
    [Fact]
    public void LegacyTrackDynamiteJumpAndFall()
    {
        Play.Boot();
        Play.Run("wait 3");
        Application.LoadLevel("LEVEL1");
        Play.Run("wait 1");
        new GameObject("Dynamite").AddComponent<BoxCollider>().isTrigger = true;
        GameObject.Find("bike").transform.parent = new GameObject("Bikes").transform;   // the bike rides in a holder
        Play.Run("hit Dynamite bike");
        Assert.True(Motorcycle_Controller.crash);
        Assert.True(GameObject.Find("bike").GetComponent<tireCamSwitch>().explosion1.isPlaying);
        GameObject.Find("bike").AddComponent<Bikejump>();
        Play.Run("hit bike rock", "wait 0.2");
        Assert.DoesNotContain(Play.Log, l => l.Contains("Bikejump"));
        fallingObjectTrigger fall = Play.Make<fallingObjectTrigger>("Falling");
        fall.objtoFall = new GameObject("Rocks");
        Transform piece = new GameObject("piece").transform;
        piece.parent = fall.objtoFall.transform;
        Engine.Hit(fall.gameObject, GameObject.Find("front wheel"));
        Engine.Hit(fall.gameObject, GameObject.Find("rear wheel"));
        Play.Run("wait 0.5");
        Assert.Equal(0.2f, piece.GetComponent<Rigidbody>().angularVelocity.y, 3);
    }

    [Fact]
    public void PauseResumeAndGoHome()
    {
        Race(2);
        Play.Run("press HUD PauseGame");
        Assert.NotNull(GameObject.Find("Pause_BikeMaster"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(0f, AudioListener.volume);
        Play.Run("press HUD continueGame");
        Assert.Null(GameObject.Find("Pause_BikeMaster"));
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, AudioListener.volume);
        GameObject.Find("GameController").SendMessage("OnApplicationPause");
        Assert.NotNull(GameObject.Find("Pause_BikeMaster"));
        Assert.Equal(0f, Time.timeScale);
        Play.Run("press Pause_BikeMaster Close", "press HUD GoHome");
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal("MENU_BIKEMASTER", loading.sceneName);
    }

    // Only the daily challenge's own race passes the level lock; one left unfinished opens no locked level.
    [Fact]
    public void LockedLevelStaysLockedAfterAnUnfinishedDailyChallenge()
    {
        Menu(1, 0);
        Play.Run("press DailyChallenge Open", "wait 0.5", "press DailyChallenge OpenUpgrade", "wait 2");
        Assert.NotNull(GameObject.Find("MotoBikeRacing_Levels"));
        Play.Run("hit coll_head Ground", "wait 0.6", "press LevelFail_BikeMaster GoHome", "wait 3",
            "press UI_Manager ButtonClick levelpage", "wait 1.5");
        RaceFromLevelPage(9);
        Assert.Equal("Game_Main", Application.loadedLevelName);
        Assert.Equal(8, PlayerPrefs.GetInt("LastPlayedLevel"));
        Assert.Null(GameObject.Find("MotoBikeRacing_Levels"));
    }

    // The score earned is the level's current (lowered) score, which then returns to full; replaying an
    // older level unlocks nothing and keeps better stars.
    [Fact]
    public void CompletingAddsTheCurrentScoreAndKeepsUnlockAndBetterStars()
    {
        Race(1, 3, 100);
        PlayerPrefs.SetInt("totalScore_BM", 2000);
        PlayerPrefs.SetInt("LevelStars0", 3);
        GameController.levelscores[0] = 800;
        Play.Run("hit Star0 BikeCollisionBody", "hit Finish BikeCollisionBody", "wait 1.6");
        Assert.Equal(2800, PlayerPrefs.GetInt("totalScore_BM"));
        Assert.Equal(900, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(3, PlayerPrefs.GetInt("levelsUnlocked_WA"));
        Assert.Equal(3, PlayerPrefs.GetInt("LevelStars0"));
        Assert.Equal("800 1000 2800", Text("summaryTxt0") + " " + Text("summaryTxt1") + " " + Text("summaryTxt2"));
        Assert.Equal(1000, GameController.levelscores[0]);
    }

    [Fact]
    public void FailingPays500AndLowersTheScoreNotBelowHalf()
    {
        Race(1, 1, 40);
        GameController.levelscores[0] = 550;
        Play.Run("hit coll_head Ground", "wait 0.6");
        Assert.Equal(540, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(500, GameController.levelscores[0]);
        GameObject leg = RBike.obj.rightLeg;   // the crash loosens the rider's limbs, which stay on show
        Assert.True(leg.activeInHierarchy);
        Assert.Null(leg.GetComponent<HingeJoint>());
    }

    // World 2 keeps its own unlocked levels.
    [Fact]
    public void World2UnlocksItsOwnNextLevel()
    {
        Menu(1, 0);
        Play.Run("press MenuPage OpenWorldSelection false", "press SelectWorld OpenLevelSelection 2", "wait 1",
            "press LevelSelection OpenUpgrade", "press UpgradePage GotoLevel", "wait 2", "hit Finish BikeCollisionBody", "wait 1.6");
        Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_WB"));
        Assert.Equal(1, PlayerPrefs.GetInt("levelsUnlocked_WA"));
    }

    // AI_Controller on the race's bike: a backward lean with no rider pose script, its bounce and its
    // controls' hiding.
    [Fact]
    public void AiControllerLeansBackBouncesAndHidesItsControls()
    {
        Race(1);
        AI_Controller ai = RBike.obj.gameObject.AddComponent<AI_Controller>();
        ai.frontwheel = RBike.obj.frontwheel;
        ai.Hipp = RBike.obj.Hipp;
        Scenes.Fill(ai);
        ai._horizontal = -1;
        Play.Run("press MainCamera SkipIntro", "wait 0.5");
        Assert.DoesNotContain(Play.Log, l => l.StartsWith("ERROR: NullReferenceException"));
        ai.StartCoroutine(ai.Addangularforce());
        Play.Run("wait 0.1");
        Assert.Equal(1f, Time.timeScale);
        ai.HideControls();
        Assert.False(ai.UICamera.gameObject.activeSelf);
    }
}
