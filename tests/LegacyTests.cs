using System;
using UnityEngine;
using Xunit;

public class LegacyTests
{
    static float Y(string name) { return GameObject.Find(name).transform.position.y; }

    // gameConfigs with a newer version on the level server: its update popup leads to the legacy menu.
    static void UpdatePopup()
    {
        Environment.SetEnvironmentVariable("LEVEL_SERVER_VERSION", "22");
        Play.Boot();
        Play.Run("wait 3");
        Environment.SetEnvironmentVariable("LEVEL_SERVER_VERSION", null);
    }

    // The legacy menu "Menu": its pages open and close on taps, a download by code goes to
    // the level parser, the daily challenge is stored as taken, and the garage buys with its own
    // wallet (gameEnum.Earnedcash) and refuses when the cash is short.
    [Fact]
    public void LegacyMenuPagesAndGarage()
    {
        UpdatePopup();
        PlayerPrefs.SetInt(gameEnum.Earnedcash, 15300);
        Play.Run("tap CloseBtn", "wait 3"); // the update popup's Close (gomenuf)
        Assert.Equal("Menu", Application.loadedLevelName);
        Assert.Equal(0f, Y("MenuPage"), 3);

        Play.Run("tap OptionBtn", "wait 1");
        Assert.Equal(0f, Y("SettingsPage"), 3);
        Play.Run("tap SetOptionBtn", "wait 1");
        Assert.True(Y("SettingsPage") < 0 && Math.Abs(Y("MenuPage")) < 0.001f);

        Play.Run("tap UserlvlBtn", "wait 2", "tap Download", "wait 1");
        Assert.Equal(0f, Y("DownloadlvPage"), 3);
        Play.Run("type Downloadlvlbtn ABCDEF1", "tap Downloadlvlbtn");
        Assert.Equal("ABCDEF1", Downloadlvlbtn.meee.LevelNametext);
        Assert.True(LevelParser.mee.loadingscreen.activeSelf);
        Play.Run("wait 1");   // the level server has no such level
        Assert.False(LevelParser.mee.loadingscreen.activeSelf);
        Play.Run("tap Downloadlvlback", "wait 2");
        Assert.True(Y("DownloadlvPage") < -1 && Math.Abs(GameObject.Find("UserlvlPage").transform.position.x) < 0.001f);
        Play.Run("tap uselvlpopupclose", "wait 2", "tap DialyChallengeBtn", "wait 1", "tap DialychallengePlaylvlBtn");
        Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("dailyDay"));
        Play.Run("tap dailypopupclose", "wait 1", "tap PlaylvlBtn", "wait 1.5", "tap Level1", "wait 1.5");
        Assert.Equal(0.3f, Y("upgradePage"), 3);

        GUIText cost = GameObject.Find("Cost").GetComponent<GUIText>();
        Play.Run("tap Bike3", "tap Buy");
        Assert.Equal("NO CASH", cost.text);
        Play.Run("tap Bike2", "tap Buy", "wait 1", "tap Helmet3", "tap Buy");
        Assert.Equal("NO CASH", cost.text);
        Play.Run("tap Helmet2", "tap Buy", "wait 1");
        Assert.Equal(100, PlayerPrefs.GetInt(gameEnum.Earnedcash));
        Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Bikesunlocked));
        Assert.Equal("110000000", PlayerPrefs.GetString(gameEnum.Helmetsunlocked));
        Assert.Equal("100", GameObject.Find("Earnedcash").GetComponent<GUIText>().text);
        Helmetchange hc = GameObject.Find("Helmetobj").GetComponent<Helmetchange>();
        Assert.Same(hc.helmettextures[1], hc.helmet.material.mainTexture);
        biketexturechange bt = GameObject.Find("BikeBody").GetComponent<biketexturechange>();
        Assert.Same(bt.biketextures[1], bt.bikerenderer.material.mainTexture);
    }

    // The legacy level LEVEL1: after an editor level's end is reached, the next level still counts a crash.
    [Fact]
    public void Level1CountsACrashAfterALevelsEnd()
    {
        Play.Boot();
        Application.LoadLevel("LEVEL1");
        Play.Run("wait 0.1");
        new GameObject("LevelComplete_End").AddComponent<BoxCollider>();
        Play.Run("hit rider LevelComplete_End");
        Application.LoadLevel("LEVEL1");
        Play.Run("wait 0.1", "hit rider rock");
        Assert.True(Motorcycle_Controller.crash);
    }

    // The user level page still slides out and in when its slider was not active at the menu's start.
    [Fact]
    public void LegacyUserLevelPageWithoutItsSlider()
    {
        UpdatePopup();
        Play.Run("tap CloseBtn");
        while (Application.loadedLevelName != "Menu") Play.Run("wait 0.01");
        GameObject.Find("sliderVertical").SetActive(false);   // before the menu's Start looks it up
        Play.Run("wait 3");
        Assert.Equal(-2.2f, GameObject.Find("UserlvlPage").transform.position.x, 3);
        Play.Run("tap UserlvlBtn", "wait 2");
        Assert.Equal(0f, GameObject.Find("UserlvlPage").transform.position.x, 3);
        Play.Run("tap uselvlpopupclose", "wait 2");
        Assert.Equal(-2.2f, GameObject.Find("UserlvlPage").transform.position.x, 3);
    }
}
