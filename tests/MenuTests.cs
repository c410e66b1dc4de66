/*
 * Drives the menu scene through scripted player commands and checks what each step leaves in scene
 * objects, PlayerPrefs and static fields. Every test starts with Menu, which boots the game,
 * reaches MENU_BIKEMASTER, then runs the test's own commands. Commands are strings such as "press
 * Target Method arg", "type Field text", "key Name" or "wait seconds". Checks read live objects by
 * name, so an object's presence or absence shows whether a page is open.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Start, profile, menu pages and back, settings, in MENU_BIKEMASTER.
public class MenuTests
{
    // Splash -> gameConfigs -> the in-house menu ad's Close -> MENU_BIKEMASTER, then the given commands.
    static void Menu(params string[] then)
    {
        Play.Boot();
        // Each wait advances play time so the next command's target has loaded; shortening one can
        // leave a press with nothing to find.
        Play.Run("wait 2.5", "press MenuAdHandler Close", "wait 1.7");
        // With no commands given, the test stays on the menu's first-run page.
        Play.Run(then);
    }

    /// <summary>
    /// GameObject.Find only returns active objects, so a page hidden with SetActive(false) counts
    /// as off.
    /// </summary>
    static bool On(string name) { return GameObject.Find(name) != null; }

    /// <summary>
    /// Unlike On, Commands.Need is used where the object must exist; i picks a child by index, such
    /// as child 0 under pic2 or child 2 under French.
    /// </summary>
    static GameObject Child(string name, int i) { return Commands.Need(name).transform.GetChild(i).gameObject; }

    [Fact]
    public void StartShowsTheProfilePageOnFirstRun()
    {
        // No apply press, so the first-run state remains: the profile page is up and the menu page
        // is hidden.
        Menu();
        Assert.Equal("MENU_BIKEMASTER", Application.loadedLevelName);
        Assert.True(On("ProfilePage"));
        Assert.False(On("MenuPage"));
        Assert.Equal(1000, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(4, PlayerPrefs.GetInt("levelsUnlocked_BM"));
        Assert.True(On("MenuScenery(Clone)"));   // loadObj spawned its last entry
    }

    [Fact]
    public void ProfileIsStoredAndShown()
    {
        // Pressing picture button 3 stores picture number 2, as the checks below show.
        Menu("press ProfilePage OnButtonClick 3", "type NameInput Rider",
            "press UI_Manager ButtonClick apply", "wait 2", "press UI_Manager ButtonClick settings", "wait 1.2");
        Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables_m.ProfilePicNo));
        Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables_m.ProfileSetval));
        Assert.Equal("Rider", PlayerPrefs.GetString(StaticVariables_m.ProfileName));
        Assert.True(Child("pic2", 0).activeSelf);
        Assert.False(Child("pic0", 0).activeSelf);
        Settings_BikeMaster settings = Commands.Need("SettingsPage").GetComponent<Settings_BikeMaster>();
        Assert.Same(UI_mananger_m.Instance.ProfileImages[2], settings.ProfilePic.sprite);
        Assert.Equal("Rider", settings.profileNAme.text);
    }

    [Fact]
    public void ApplyIsGreyedWhileTheNameIsEmpty()
    {
        Menu();
        // Apply starts greyed because the name field is empty on first run.
        Button apply = Commands.Need("ApplyButton").GetComponent<Button>();
        Assert.False(apply.interactable);
        Play.Run("type NameInput Zed");
        Assert.True(apply.interactable);
        // Typing with no text clears the field, which greys Apply again.
        Play.Run("type NameInput");
        Assert.False(apply.interactable);
    }

    [Fact]
    public void EveryPageOpensAndGoesBack()
    {
        // Apply leaves the profile page for the menu page, where each loop pass below begins and
        // ends.
        Menu("press UI_Manager ButtonClick apply", "wait 2");
        // The Back key closes a popup (the day's bonus) first; on an _m page it is the page's back.
        if (On("DailyBonus")) { Play.Run("key Escape"); Assert.False(On("DailyBonus")); }
        StaticVariables_m.HelmatNo = 5;   // a _BM garage helmet, past the character page's four slots
        // Each row names the UI_Manager button that opens a page, the page object, and how to
        // leave it: the Back key or a named button.
        foreach (string[] p in new[] { new[] { "settings", "SettingsPage", "Escape" }, new[] { "store", "StorePage", "Escape" },
            new[] { "shop", "ShopPage", "back" }, new[] { "bikepage", "BikePage", "backpage" },
            new[] { "characterpage", "CharacterPage", "backpage" }, new[] { "levelpage", "LevelPage", "backpage" },
            new[] { "multiplayer", "MultiplayerPage", "Escape" }, new[] { "profile", "ProfilePage", "apply" } })
        {
            Play.Run("press UI_Manager ButtonClick " + p[0], "wait 1.5");
            Assert.True(On(p[1]) && !On("MenuPage"), p[1]);
            Play.Run(p[2] == "Escape" ? "key Escape" : "press UI_Manager ButtonClick " + p[2], "wait 2.2");
            // Leaving must also set mMenustate back to MenuPage, not only swap the visible page.
            Assert.True(!On(p[1]) && On("MenuPage") && StaticVariables_m.mMenustate == eMenuState.MenuPage, p[1]);
        }
        // Checked once after the loop, so an exception on any page fails here.
        Assert.DoesNotContain(Play.Log, l => l.Contains("Exception"));
        // The _BM pages; the Back key goes up one page.
        Play.Run("press MenuPage OpenWorldSelection false", "press SelectWorld OpenLevelSelection 1");
        Assert.True(On("LevelSelection") && On("LevelSlider") && !On("SelectWorld") && !On("MenuPage"));
        Assert.Equal("null", AllMenuController_BikeMaster.Gamestate_str);
        Play.Run("key Escape");
        Assert.True(On("SelectWorld") && !On("LevelSelection") && !On("LevelSlider"));
        Play.Run("key Escape");
        Assert.True(On("MenuPage") && !On("SelectWorld"));
        Assert.Equal("menupage", AllMenuController_BikeMaster.Gamestate_str);
        // The created and downloaded lists each replace the user levels popup; two Backs from
        // downloads land on world selection, not the menu.
        Play.Run("press MenuPage OpenUserLevels", "press UserLevels OpenCreatedLvlPop");
        Assert.True(On("CreatedLevels") && !On("UserLevelsPop"));
        Play.Run("key Escape", "press UserLevels OpenDownloadedLevels");
        Assert.True(On("DownloadLevels") && !On("UserLevelsPop"));
        Play.Run("key Escape", "key Escape");
        Assert.True(On("SelectWorld") && !On("UserLevelsPop") && !On("DownloadLevels"));
        // With true, OpenWorldSelection opens the multiplayer page instead; two Backs from there
        // reach the menu page.
        Play.Run("key Escape", "press MenuPage OpenWorldSelection true");
        Assert.True(On("MultiplayerPage") && !On("MenuPage"));
        Play.Run("key Escape", "key Escape");
        Assert.True(On("MenuPage") && !On("MultiplayerPage") && !On("SelectWorld"));
    }

    [Fact]
    public void SettingsMuteAndLanguage()
    {
        Menu("press UI_Manager ButtonClick apply", "wait 2", "press UI_Manager ButtonClick settings", "wait 1.2",
            "press SoundManager DisableMusic", "press SoundManager DisableSounds");
        SoundManager sm = SoundManager.obj;
        // Muting sets both static flags and mutes or disables the sources; enabling reverses this
        // and plays the first music clip on source 0.
        Assert.True(SoundManager.ismutemusic && SoundManager.ismutesound);
        Assert.True(sm.MUSICSOURCE[0].mute && !sm.MUSICSOURCE[0].enabled && sm.SORUCE1.mute && !sm.SOURCE4.enabled);
        Play.Run("press SoundManager EnableMusic", "press SoundManager EnableSounds");
        Assert.False(SoundManager.ismutemusic || SoundManager.ismutesound || sm.MUSICSOURCE[1].mute || !sm.SOURCE2.enabled);
        Assert.Same(sm.bg_music_clip[0], sm.MUSICSOURCE[0].clip);
        Assert.True(sm.MUSICSOURCE[0].isPlaying);

        // Picking French shows the label in capitals and stores the name as passed; child 2 of
        // each language button marks the chosen one.
        Play.Run("press SettingsPage langSelectionScreen", "press SettingsPage selectLang French");
        Assert.Equal("FRENCH", Commands.Need("mainLanguage").GetComponent<Text>().text);
        Assert.Equal("French", PlayerPrefs.GetString("selectedLanguage"));
        Assert.True(Child("French", 2).activeSelf);
        Assert.False(Child("English", 2).activeSelf);
    }
}
