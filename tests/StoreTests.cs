/*
 * Exercises the garage, character page, bike unlocks, store purchases, daily bonus, daily
 * challenge and free coins through command lines. Results are read back from PlayerPrefs, game
 * statics and active objects. Menu boots a fresh world with its own prefs file, runs to the main
 * menu, then runs any extra lines. Upgrade builds on Menu to reach level 1's upgrade page. On,
 * Coins and Pref read back active objects, the coin balance and raw stored prefs. The tests expect
 * 1000 coins on a fresh device.
 */
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Garage, bike unlock by video, store and purchases, daily bonus, daily challenge, free coins.
public class StoreTests
{
    static void Menu(params string[] then)
    {
        Play.Boot();
        Play.Run("wait 2.5", "press MenuAdHandler Close", "wait 1.7", "press UI_Manager ButtonClick apply", "wait 2");
        Play.Run(then);
    }

    // The _BM upgrade page of level 1, the daily bonus popup closed.
    static void Upgrade(params string[] then)
    {
        // Each call boots again through Menu, so prefs and statics from any earlier call in the
        // same test are gone.
        Menu("press DailyBonus Close", "press MenuPage OpenWorldSelection false", "press SelectWorld OpenLevelSelection 1",
            "wait 1", "press LevelSelection OpenUpgrade", "wait 1.5");
        Play.Run(then);
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so this is true only while the named object is
    /// shown.
    /// </summary>
    static bool On(string name) { return GameObject.Find(name) != null; }

    static int Coins() { return PlayerPrefs.GetInt("totalCoins_BM"); }

    [Fact]
    public void GarageBuysBikeHelmetAndJerseyAndRacesWithThem()
    {
        Upgrade();
        // The balance is set high enough for all four purchases, and 300 is left afterwards.
        PlayerPrefs.SetInt("totalCoins_BM", 1501000);
        Play.Run("press UpgradePage SelectCategory Bike", "press UpgradePage chooseItem 10", "press UpgradePage BuyItemYes",
            "press UpgradePage SelectCategory Helmet", "press UpgradePage chooseItem 3", "press UpgradePage BuyItemYes",
            "press UpgradePage SelectCategory Pants", "press UpgradePage chooseItem 4", "press UpgradePage BuyItemYes",
            "press UpgradePage SelectCategory Jersey", "press UpgradePage chooseItem 2", "press UpgradePage GotoLevel");   // buys the jersey and races
        Assert.Equal(300, Coins());
        // A chosen item n marks position n-1 with 0. Helmet 3 gives index 2, pants 4 give index 3
        // and jersey 2 gives index 1, while the other positions stay 1.
        Assert.Equal("1,1,0,1,1,1,1,1,1,1", Pref("helmetsUnlocked_BM"));
        Assert.Equal("1,1,1,0,1,1,1,1,1,1", Pref("pantsUnlocked_BM"));
        Assert.Equal("1,0,1,1,1,1,1,1,1,1", Pref("shirtsUnlocked_BM"));
        Play.Run("wait 1.5");
        Assert.Equal("Game_Main", Application.loadedLevelName);
        // Bike item 10 becomes bike number 9, counted from 0.
        Assert.Equal(9, StaticVariables_m.PlayerBikeNo);   // the last of the garage's ten bikes
        Assert.Equal(3, StaticVariables_m.HelmatNo);
        Assert.Equal(2, StaticVariables_m.JacketNo);
        // Helmet 3, jersey 2 and pants 4 show textures 2, 1 and 3 of their arrays, again counted
        // from 0.
        Assert.Same(BikeUpgrade.Instance.helmets[2], RBike.obj.anim_helmet.material.mainTexture);
        Assert.Same(BikeUpgrade.Instance.jackets[1], RBike.obj.anim_jacket.material.mainTexture);
        Assert.Same(BikeUpgrade.Instance.pants[3], RBike.obj.anim_pant.material.mainTexture);
    }

    // Next browses the garage's bikes up to the last one, and hides there.
    [Fact]
    public void NextItemReachesTheLastBike()
    {
        Upgrade("press UpgradePage SelectCategory Bike");
        // Eight presses from the first bike reach the ninth, where Next still shows. The ninth
        // press reaches the tenth, Blizz Ride, and hides it.
        for (int i = 0; i < 8; i++) Play.Run("press UpgradePage NextItem", "wait 1.2");
        Assert.True(On("nxtBtn"));
        Play.Run("press UpgradePage NextItem", "wait 1.2");
        Assert.Equal("Blizz Ride", GameObject.Find("_NameTxt").GetComponent<UnityEngine.UI.Text>().text);
        Assert.False(On("nxtBtn"));
    }

    // The _m character page: an outfit costs its garage price, too few coins refuse it, and a buy unlocks
    // the outfit achievement (the menu's AchievementHandler).
    [Fact]
    public void OutfitsOnTheCharacterPageCostCoins()
    {
        Menu("press DailyBonus Close", "press UI_Manager ButtonClick characterpage", "wait 1.5",
            "press CharacterPage ButtonClick Helmet_3", "press CharacterPage ButtonClick buyhel",
            "press CharacterPage ButtonClick Jacket_4", "press CharacterPage ButtonClick buyjac");
        // Buying helmet 3 and jacket 4 takes 800 of the 1000 coins.
        Assert.Equal(200, Coins());
        // An unowned helmet's prompt, then the equipped one again: the prompt closes and the marker goes back.
        Play.Run("press CharacterPage ButtonClick Helmet_4", "press CharacterPage ButtonClick Helmet_3");
        Assert.False(On("buy_Hel"));
        // Going by the shown names, the marker's parent is Helmet_2 once the prompt closes.
        Assert.Equal("Helmet_2", GameObject.Find("Selected_Hal").transform.parent.name);
        Assert.Equal("1010", PlayerPrefs.GetString("Bike_Helmat"));
        Assert.Equal("1001", PlayerPrefs.GetString("Bike_Jacket"));
        // Each of the two buys adds achievement 5.
        Assert.Equal(new[] { 5, 5 }, PlayGameServicesHandler.Instance.unlockedAchievements);
        Play.Run("press CharacterPage ButtonClick Jacket_3", "press CharacterPage ButtonClick buyjac");
        // Jacket 3 costs more than the 200 left, so the balance and the jacket status both stay
        // unchanged.
        Assert.Equal(200, Coins());
        Assert.Equal("1001", PlayerPrefs.GetString("Bike_Jacket"));
    }

    [Fact]
    public void PriceAgainstBalance_TooFewCoinsOpensTheStore()
    {
        Upgrade("press UpgradePage SelectCategory Bike", "press UpgradePage chooseItem 3", "press UpgradePage GotoLevel", "wait 0.5");
        // 1000 is well below bike 3's price, so GotoLevel opens the store over the upgrade page
        // and stores no unlock.
        Assert.Equal(1000, Coins());   // bike 3 costs 10000
        Assert.True(On("StorePage") && On("UpgradePage"));
        Assert.False(PlayerPrefs.HasKey("bikesUnlocked_BM"));
    }

    [Fact]
    public void VideosUnlockABike()
    {
        Menu("press DailyBonus Close", "press UI_Manager ButtonClick bikepage", "wait 1.5", "press UI_Manager ButtonClick next", "wait 1");
        // Three video presses on the menu's bike page unlock bike 1. Its status becomes 1100 and
        // the video panel closes.
        for (int i = 0; i < 3; i++) Play.Run("press UI_Manager ButtonClick watchforbikes", "wait 0.2");
        Assert.Equal(0, PlayerPrefs.GetInt("BikeNumber_1"));
        Assert.Equal("1100", PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus));
        Assert.False(On("VideosPanel"));

        // Upgrade boots a fresh world and prefs file, so the five videos below do not build on the
        // three above.
        Upgrade("press UpgradePage SelectCategory Bike", "press UpgradePage NextItem", "wait 1.2");
        Assert.True(On("Bikewatch_btn"));
        for (int i = 0; i < 5; i++) Play.Run("press UpgradePage ShowVideo Bikewatch_btn");
        Assert.Equal(5, PlayerPrefs.GetInt("bikeunlock_video"));
        Assert.True(On("playBtn0") && !On("Bikewatch_btn"));
        // 0 marks an unlocked item, here bike index 1.
        Assert.Equal(0, UpgradeController_BM.itemsLocksStatus[1]);
    }

    [Fact]
    public void PurchasesGrantOnlyWhenPaid()
    {
        Menu("press DailyBonus Close", "press UI_Manager ButtonClick store", "wait 1.5");
        Assert.True(On("StorePage"));
        Play.Run("press UI_Manager ButtonClick unlockall", "press UI_Manager ButtonClick noads");
        Play.Run("press MyAdsManager InAppSucces 0", "press MyAdsManager InAppSucces 8", "press MyAdsManager InAppPacks_Succes 100000");   // press refuses them
        Assert.False(PlayerPrefs.HasKey("levelsUnlocked_WA") || PlayerPrefs.HasKey("NoAdsRequired"));   // unpaid
        Assert.Equal("1000", PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus));
        Assert.Equal(1000, Coins());
        try
        {
            // The pay flag is set before each purchase and cleared in finally, so a failing press
            // cannot leave it on for later tests.
            Purchaser.testPays = true;
            Play.Run("press UI_Manager ButtonClick noads");
            Purchaser.testPays = true;
            Play.Run("press StorePage BuyProduct 3");   // the store's coin pack
            Purchaser.testPays = true;
            Play.Run("press UI_Manager ButtonClick unlockall");
        }
        finally { Purchaser.testPays = false; }
        Assert.Equal("success", PlayerPrefs.GetString("NoAdsRequired"));
        // The coin pack raises 1000 to 13000.
        Assert.Equal(13000, Coins());
        // Unlock-all opens 15 levels and every bike, giving status 1111.
        Assert.Equal(15, PlayerPrefs.GetInt("levelsUnlocked_WA"));
        Assert.Equal("1111", PlayerPrefs.GetString(StaticVariables_m.UnlockedBikeStatus));
    }

    [Fact]
    public void DailyBonusOnceADay()
    {
        Menu();
        Assert.True(On("DailyBonus"));
        Play.Run("press DailyBonus ClaimBonus", "wait 0.7");
        Assert.False(On("DailyBonus"));
        // Claiming adds 500 to the starting 1000 and records day 1.
        Assert.Equal(1500, Coins());
        Assert.Equal(1, RCCoins.GetCurrentDay());
        Assert.True(Commands.Need("day0").transform.GetChild(0).gameObject.activeSelf);
        Assert.Equal(0, RCCoins.CheckDailyCoins());
        // Clearing the static flag before reloading the menu means the popup's absence below tests
        // the stored day rather than the flag.
        DailyBonus_BM.dailyBonusOpened = false;
        Application.LoadLevel("MENU_BIKEMASTER");
        Play.Run("wait 1.5");
        Assert.False(On("DailyBonus"));
        Assert.Equal(1500, Coins());
    }

    [Fact]
    public void DailyChallengePaysOnFinish()
    {
        Menu("press DailyBonus Close");
        Play.Run("press DailyChallenge Open", "wait 0.5");
        Assert.True(On("YesPop") && !On("NoPop") && !On("MenuPage"));
        int level = LevelSelection_BikeMaster.SelectedLevel;
        Play.Run("press DailyChallenge OpenUpgrade", "wait 1.5");
        Assert.True(PlayerPrefs.HasKey("dailyCTime_BM"));
        // SelectedLevel counts from 1 and CurrentLevelNo from 0.
        Assert.Equal(level - 1, StaticVariables_m.CurrentLevelNo);
        MoveCamera.StartPrev = false;
        Play.Run("hit Finish BikeCollisionBody", "wait 1.6");
        Assert.True(On("dailyChallangeObject"));
        // The stored score is subtracted, so the check does not depend on how many points the ride
        // earned.
        Assert.Equal(2000, Coins() - PlayerPrefs.GetInt("totalScore_BM"));
        Assert.False(DailyChallengeTimer.DailyChallangeActive);
    }

    // The challenge's deadline, taken under one device language, still counts down under another.
    [Fact]
    public void DailyChallengeDeadlineSurvivesALanguageChange()
    {
        // The process culture is saved and restored in finally, so later tests keep it.
        CultureInfo culture = CultureInfo.CurrentCulture;
        try
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            Menu("press DailyBonus Close", "press DailyChallenge Open", "wait 0.5", "press DailyChallenge OpenUpgrade", "wait 1.5");
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            Application.LoadLevel("MENU_BIKEMASTER");
            Play.Run("wait 1.5", "press DailyChallenge Open", "wait 0.5");
            Assert.True(On("NoPop") && !On("YesPop"));
            // Read back under de-DE, the deadline taken under en-US must still show a time
            // beginning with 23: just after it was taken.
            Assert.StartsWith("23:", Commands.Need("timeTxt").GetComponent<Text>().text);
        }
        finally { CultureInfo.CurrentCulture = culture; }
    }

    [Fact]
    public void FreeCoinsFromVideoAndSocialButtons()
    {
        Menu("press DailyBonus Close", "press UI_Manager ButtonClick watch", "wait 0.2");
        // The video adds 1000 to the starting 1000, and the Facebook button then adds 500 more and
        // hides itself.
        Assert.Equal(2000, Coins());
        Play.Run("press UI_Manager ButtonClick menufb");
        Assert.Equal(2500, Coins());
        Assert.Equal("true", PlayerPrefs.GetString(StaticVariables_m.sv_fbConnect));
        Assert.False(UI_mananger_m.Instance.btn_facebook.activeSelf);
    }

    // An int-array pref as stored.
    static string Pref(string key)
    {
        // The raw stored value of the key, turned into a string, or null when no such key is
        // stored.
        foreach (var kv in UnityStandIn.Engine.AllPrefs()) if (kv.Key == key) return kv.Value.ToString();
        return null;
    }
}
