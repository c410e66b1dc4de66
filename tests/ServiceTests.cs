// Ads, Play Games, share/rate, push, Arabic text, log viewer, photos, through
// gameConfigs' services and the menu; scripts that no scene here holds are put on objects made here.
// What the stand-ins were asked is read from what the game prints.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ServiceTests
{
    // gameConfigs with its services, and what the game prints from here on.
    static List<string> Boot()
    {
        // Three seconds covers the splash, which leaves after 2 s, handing over to gameConfigs.
        // The returned list is Play.Log itself, so lines printed later show up in it too.
        Play.Boot();
        Play.Run("wait 3");
        return Play.Log;
    }

    [Fact]
    public void AdsRewardsMoreGamesAndMenuAd()
    {
        List<string> log = Boot();
        // The balance is read before the presses, so the check below can expect exactly 2000 more
        // in the stored total afterwards.
        int coins = StoreManager.totalCoins;
        Play.Run("press MyAdsManager LevelCompAd 3", "press MyAdsManager LevelFailAd 4", "press BtnAct_AdsRelated Call_RewardVideo ExtraReward",
            "press MenuAdHandler ClickOnAd");
        // The editor's More buttons (their pages are the editor's).
        GameObject editor = new GameObject("editor");
        // The object is deactivated before the scripts are added, so Unity runs none of their
        // Awake or OnEnable. Only moreGames is called on each, which gives the two ShowMoreGames
        // lines counted below.
        editor.SetActive(false);
        editor.AddComponent<LevelEditorController>().moreGames();
        editor.AddComponent<Editortarget>().moreGames();
        Assert.Contains("AdsManager.SetStatusWithDelay: page=LevelComplete delay=2 level=3", log);
        Assert.Contains("AdsManager.SetStatusWithDelay: page=LevelFail delay=2 level=4", log);
        Assert.Equal(coins + 2000, PlayerPrefs.GetInt(PlayerPrefManager.totalCoinsHave));
        Assert.Contains("OpenURL: market://details?id=com.example.promoted", log);
        Assert.Contains("AdsManager.LoadNextLevel: delay=1 scene=MENU_BIKEMASTER", log);
        Assert.Equal(2, log.Count(l => l == "AdsManager.ShowMoreGames"));
    }

    // The menu as a player reaches it, and the log viewer's lines from there on.
    static List<string> Menu()
    {
        List<string> log = Boot();
        // This is the path a player takes: close the menu ad, apply, then close the daily bonus
        // popup that the first visit shows.
        Play.Run("press MenuAdHandler Close", "wait 1.7", "press UI_Manager ButtonClick apply", "wait 2", "press DailyBonus Close");
        return log;
    }

    [Fact]
    public void SignInAchievementsAndLeaderboard()
    {
        List<string> log = Menu();
        Assert.True(PlayGameServicesHandler.Instance.IsSignedIn);   // the first menu visit signs in
        Assert.Equal("Done", PlayerPrefs.GetString("FirstTime"));
        // The menu visit already signed in, so this first signin press signs out and the icon
        // offers sign-in. The next press signs back in and the sprite flips.
        Play.Run("press UI_Manager ButtonClick ach", "press UI_Manager ButtonClick ldr", "press UI_Manager ButtonClick signin", "wait 5.5");
        Assert.Contains("PlayGameServicesHandler.ShowAchievements: unlocked=", log);
        Assert.Contains("PlayGameServicesHandler.ShowLeaderBoard: scores=", log);
        UI_mananger_m ui = UI_mananger_m.Instance;
        Assert.Same(ui.msprite_SignIn, ui.mImg_signIn.sprite);   // signed out: the icon offers sign-in
        Play.Run("press UI_Manager ButtonClick signin", "wait 5.5");
        Assert.Same(ui.msprite_SignOut, ui.mImg_signIn.sprite);
        // A finished level pushes the total score.
        Play.Run("press MenuPage OpenWorldSelection false", "press SelectWorld OpenLevelSelection 1", "wait 1",
            "press LevelSelection OpenUpgrade", "press UpgradePage GotoLevel", "wait 2", "hit Finish BikeCollisionBody", "wait 1.6");
        // Finishing level 1 must push a single score of 1000 to the leaderboard list.
        Assert.Equal(new long[] { 1000 }, PlayGameServicesHandler.Instance.leaderBoardScores);
    }

    // Achievements count levels from 1 (CurrentLevelNo counts from 0); all bikes unlocked by video is one too.
    [Fact]
    public void AchievementsCountLevelsFromOne()
    {
        Boot();
        AchievementHandler ach = Play.Make<AchievementHandler>();
        foreach (int level in new[] { 1, 4, 9 })
        {
            // Values 1, 4 and 9 are the 0-based numbers of levels 2, 5 and 10. All four methods
            // run at each of them, yet the expected list holds each id only once.
            StaticVariables_m.CurrentLevelNo = level;
            ach.CompleteSecondLevel(); ach.CompleteBonus(); ach.CompleteAllBonus(); ach.CompleteTenLevels();
        }
        // Bike status 1110, with bike 3's flag set and bike 3 selected, is the state in which the
        // video Unlock press is expected to add achievement 2. It goes through the two scripts
        // made next.
        PlayerPrefs.SetString(StaticVariables_m.UnlockedBikeStatus, "1110");
        PlayerPrefs.SetInt("BikeNumber_3", 1);
        StaticVariables_m.PlayerBikeNo = 3;
        Play.Make<BikeRotation_m>();
        Play.Make<WatchVideoUnlockBikes>();
        Play.Run("press BtnAct_AdsRelated Call_RewardVideo Unlock");
        Assert.Equal(new[] { 0, 1, 4, 6, 2 }, PlayGameServicesHandler.Instance.unlockedAchievements);
    }

    [Fact]
    public void ShareAndRate()
    {
        List<string> log = Menu();
        Play.Make<prevCreated>().levelName = "AB12";
        AdsManager.Instance.rateLevels.Add(3);
        // Rate level 3 is registered and checked directly. Together with the RateUs press, this is
        // where the two expected ShowRateDialog lines come from.
        MyAdsManager.myScript.CheckRate(3, 0.5f);
        Play.Run("press Share_BM ShareUs", "press prevCreated Share", "press RateUs_BM RateUs", "wait 0.6");
        List<string> shared = CaltaVoLibHandler.Instance.shared;
        // The shares are in press order: the game's own share text first, then the created level's
        // text with its code AB12.
        Assert.Equal(2, shared.Count);
        Assert.EndsWith("Multiplayer Game, Try and beat me in this racing adventure!", shared[0]);
        Assert.EndsWith("play now. Level code: AB12", shared[1]);
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefManager.shared));
        Assert.Equal(1, PlayerPrefs.GetInt(PlayerPrefManager.rated));
        Assert.Equal(2, log.Count(l => l == "AdsManager.ShowRateDialog"));
    }

    [Fact]
    public void PushNotificationReachesHandlers()
    {
        List<string> log = Boot();
        Assert.Contains("OneSignal.StartInit: onesignal-app-id", log);
        // The notification carries the text Come back and the data incentive=500. The lines below
        // show the received handler, the opened handler with the data as JSON, and the incentive
        // being read.
        Play.Run("notify Bonus incentive=500 Come back");
        Assert.Contains("GameControllerExample:HandleNotificationReceived: Come back", log);
        Assert.Contains("[HandleNotificationOpened] message Come back, additionalData: {\"incentive\":\"500\"}", log);
        Assert.Contains("Incentive bonus :: 500", log);
    }

    [Fact]
    public void ArabicLabelsAreJoinedAndOrdered()
    {
        Play.Boot();
        const string connected = "متصل", shown = "\uFEDE\uFEBC\uFE98\uFEE3";
        // One input string goes through three fixer scripts, each with its own label type on the
        // same object, and through RevesreTxt. All four must give the same output, and the UI
        // label only has to end with it.
        GameObject go = new GameObject("labels");
        TextMesh mesh = go.AddComponent<TextMesh>();
        GUIText gui = go.AddComponent<GUIText>();
        Text ui = go.AddComponent<Text>();
        go.AddComponent<Fix3dTextCS>().text = connected;
        go.AddComponent<FixGUITextCS>().text = connected;
        go.AddComponent<SetArabicTextExample>().text = connected;
        Play.Run("wait 0.1");
        Assert.Equal(shown, mesh.text);
        Assert.Equal(shown, gui.text);
        Assert.EndsWith("Will appear correctly as:\n" + shown, ui.text);
        Assert.Equal(shown, ConnectingPlayers.RevesreTxt(connected));
    }

    [Fact]
    public void LogViewerDrawsTheLog()
    {
        Boot();
        Play.Run("press MyAdsManager Native_Rate");
        // The rate dialog's print must reach the shown list of the Reporter log viewer found in
        // the scene.
        Assert.Contains("AdsManager.ShowRateDialog", Object.FindObjectOfType<Reporter>().shown);
    }

    [Fact]
    public void CaptureAndShowPhoto()
    {
        Play.Boot();
        capture cap = new GameObject("capture").AddComponent<capture>();
        showphotos photos = new GameObject("showphotos").AddComponent<showphotos>();
        // The image slot is set before the first wait, then Capturedata1 is started by hand. Slot
        // 1 of the static Photosarray must be filled, and every slot must be empty again once
        // ShowImage has put a sprite on the image.
        photos.Image[0] = new GameObject("photo").AddComponent<Image>();
        Play.Run("wait 0.1");
        cap.StartCoroutine(cap.Capturedata1());
        Play.Run("wait 0.1");
        Assert.NotNull(capture.Photosarray[1]);
        Play.Run("press showphotos ShowImage");
        Assert.NotNull(photos.Image[0].overrideSprite);
        Assert.All(capture.Photosarray, Assert.Null);
    }
}
