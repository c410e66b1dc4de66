// J5-J8 in Game_Main, reached from gameConfigs as the menu hands a level on (the menu scene is built
// elsewhere; a load of MENU_BIKEMASTER is seen as the load requested).
using UnityEngine;
using UnityStandIn;
using Xunit;

public class GameTests
{
    static void Boot(int unlocked, int coins)
    {
        Play.Boot();
        Play.Run("wait 3");
        MoveCamera.StartPrev = false;
        GameController.savepoint = Vector3.one;
        StoreManager.totalCoins = 0;
        PlayerPrefs.SetInt("levelsUnlocked_WA", unlocked);
        PlayerPrefs.SetInt("totalCoins_BM", coins);
    }

    // Level n as the _m level page hands it on (LevelDetails_m.OnPointerClick), then "race".
    static void Race(int n, int unlocked = 1, int coins = 0)
    {
        Boot(unlocked, coins);
        GameController.levelscores[n - 1] = GameController.fixedscores[n - 1];
        StaticVariables_m.CurrentLevelNo = n - 1;
        PlayerPrefs.SetInt(StaticVariables_m.LastPlayedLevel, n - 1);
        loading.LoadTheLevel("Game_Main");
        Play.Run("wait 1");
    }

    static string Text(string name) { return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text; }

    [Fact]
    public void J5_RaceALevelToTheFinish()
    {
        Boot(2, 0);
        GameController.levelscores[1] = 1500;
        LevelSelection_BikeMaster.SelectedLevel = 2;  // the focused tile, then the upgrade page's play
        GameObject page = new GameObject("UpgradePage");
        page.SetActive(false);
        UpgradePage_BikeMaster up = page.AddComponent<UpgradePage_BikeMaster>();
        up.upgradeCtrScriptRef = page.AddComponent<UpgradeController_BM>();
        up.GotoLevel();
        Play.Run("wait 1", "hit Star0 BikeCollisionBody", "hit Star1 BikeCollisionBody", "hit Finish BikeCollisionBody", "wait 1.6");
        Assert.Equal("Game_Main", Application.loadedLevelName);
        Assert.Equal(1, StaticVariables_m.CurrentLevelNo);
        Assert.NotNull(GameObject.Find("LevelComplte_BikeMaster"));
        Assert.Equal(1500, PlayerPrefs.GetInt("totalScore_BM"));
        Assert.Equal(1500, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(3, PlayerPrefs.GetInt("levelsUnlocked_WA"));
        Assert.Equal(2, PlayerPrefs.GetInt("LevelStars1"));
        Assert.NotNull(GameObject.Find("star1"));
        Assert.Null(GameObject.Find("star2"));
        Assert.Equal("1500", Text("summaryTxt2"));
        Play.Run("press LevelComplte_BikeMaster NextLevel");
        Assert.Equal(2, PlayerPrefs.GetInt("LastPlayedLevel"));
        Assert.Equal(eMenuState.LevelPage, StaticVariables_m.mMenustate);
        Assert.Equal("MENU_BIKEMASTER", loading.sceneName);
    }

    [Fact]
    public void J6_CrashContinueByVideoThenFailAndSkip()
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
        Commands.Need("SkipLevel_BM").SetActive(true);  // the fail page's skip button
        Play.Run("press SkipLevel_BM SkipLevel");
        Assert.Equal(0, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(2, PlayerPrefs.GetInt("levelsUnlocked_WA"));
        Assert.Equal(1, PlayerPrefs.GetInt("LastPlayedLevel"));
        Assert.Equal("MENU_BIKEMASTER", loading.sceneName);
    }

    [Fact]
    public void J7_RideControlsZonesTrackObjectsAndTestScene()
    {
        Race(1);
        Play.Run("press MainCamera SkipIntro", "wait 2", "tap ForwardInput", "tap LeftLean", "hit CamZone0 coll_front_wheel");
        Assert.True(SmoothFollowCs.mee.enabled && !Camera.main.GetComponent<MoveCamera>().enabled);
        Assert.True(RBike.obj.backwheel.angularVelocity < 0);
        Assert.Equal(8f, RBike.obj.GetComponent<Rigidbody2D>().angularVelocity);
        Assert.True(SmoothFollowCs.mee.Islongview4);
        Play.Run("hit Trigger0 coll_front_wheel", "hit Trigger1 coll_front_wheel", "wait 1.2");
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

    [Fact]
    public void J8_PauseResumeAndGoHome()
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
    }
}
