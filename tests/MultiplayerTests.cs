/*
 * Drives the multiplayer race through command lines and checks scene, balance, prefs and pages.
 * The Menu helper boots a fresh world, reaches the main menu, writes the coin balance and opens
 * the multiplayer page. Each test then picks a world by number. One test wins a race against the
 * AI opponent, loses a second one, and checks the finish page's store and home buttons. The other
 * two check a balance too low for world 4 and when world 5's stake leaves the balance.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The multiplayer race against the game's AI opponent (the server stand-in finds no other player).
public class MultiplayerTests
{
    // The menu up with the given coins, then the multiplayer page.
    static void Menu(int coins)
    {
        Play.Boot();
        MoveCamera.StartPrev = true;
        // StartPrev is set before the first click. The balance is written only after the apply
        // press and its 2 s wait, so the multiplayer page opened next sees exactly the given
        // coins.
        Play.Run("wait 2.5", "press MenuAdHandler Close", "wait 1.7", "press UI_Manager ButtonClick apply", "wait 2");
        PlayerPrefs.SetInt("totalCoins_BM", coins);
        Play.Run("press UI_Manager ButtonClick multiplayer", "wait 1.5");
    }

    /// <summary>
    /// Finds the named object through Commands.Need and reads its UI Text label, such as PlayerText
    /// or CoinText0.
    /// </summary>
    static string Text(string name) { return Commands.Need(name).GetComponent<Text>().text; }

    [Fact]
    public void RaceTheAiWinThenLose()
    {
        Menu(3000);
        Play.Run("press MultiplayerPage SelectWorld 3", "wait 11");
        Assert.Equal("Game_Main", Application.loadedLevelName);
        Assert.True(Menu_BikeMaster.Is_Ai && Menu_BikeMaster.IsMultiPlayer);
        Assert.False(BikeUpgrade.IsGamePaused);   // the countdown is over
        Assert.True(RBikeOpponent.Instance.GetComponent<Rigidbody2D>().velocity.x > 0);   // the AI drives
        Play.Run("hit Finish BikeCollisionBody", "wait 2.5");
        Assert.Equal("Winner", Text("PlayerText"));
        // The expected balance is written as 1000 plus 4000, which is 5000, starting from the 3000
        // that Menu gave.
        Assert.Equal(1000 + 4000, PlayerPrefs.GetInt("totalCoins_BM"));
        Assert.Equal(1, PlayerPrefs.GetInt("mul_wins"));
        Assert.Contains(7, PlayGameServicesHandler.Instance.unlockedAchievements);
        Play.Run("press MultiPlayerFinish Home", "wait 1");
        // Home leaves the race. Loading Game_Main directly starts a second race, and this time the
        // opponent's body hits Finish, so the player loses and the win count stays at 1.
        Application.LoadLevel("Game_Main");
        Play.Run("wait 1", "hit Finish Opponent/BikeCollisionBody", "wait 0.5");
        Assert.Equal("Lost", Text("PlayerText"));
        Assert.Equal(1, PlayerPrefs.GetInt("mul_wins"));
        Play.Run("press MultiPlayerFinish OpenStore");
        Assert.NotNull(GameObject.Find("StorePage_BM"));
        Play.Run("press StorePage_BM Close");   // the popup's close button
        Assert.Null(GameObject.Find("StorePage_BM"));
        // The decline popup's answer goes home once, from the open finish page alone.
        new GameObject("MPEvents").AddComponent<MPEvents>().PopupFor = MPEvents.PopupShownEvent.Decline;
        // n marks where the race's log ends, so only lines printed by the popup answer are
        // searched, and Assert.Single needs exactly one MENU_BIKEMASTER among them.
        int n = Play.Log.Count;
        Play.Run("press MPEvents OnPopupClicked yes");
        Assert.Single(Play.Log.Skip(n), l => l == "MENU_BIKEMASTER");
    }

    [Fact]
    public void TooFewCoinsOpensTheStoreAndTakesNothing()
    {
        Menu(4999);
        Play.Run("press MultiplayerPage SelectWorld 4", "wait 1");
        Assert.NotNull(GameObject.Find("StorePage"));
        Assert.Null(GameObject.Find("ConnectPage"));
        Assert.Equal(4999, PlayerPrefs.GetInt("totalCoins_BM"));
    }

    [Fact]
    public void TheStakeIsTakenOnceTheOpponentIsSet()
    {
        Menu(12000);
        Play.Run("press MultiplayerPage SelectWorld 5", "wait 1");
        Assert.Equal("10000", Text("CoinText0"));
        Assert.Equal(12000, PlayerPrefs.GetInt("totalCoins_BM"));   // still searching
        Play.Run("wait 3");
        // 12000 minus the 10000 shown on CoinText0 leaves the 2000 expected once the opponent is
        // set.
        Assert.Equal(2000, PlayerPrefs.GetInt("totalCoins_BM"));
    }
}
