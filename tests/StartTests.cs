/*
 * Checks the start: the splash holds pregameScreen, is still loaded at 1.5 s, and has given way to
 * gameConfigs with its LevelParser by 3 s.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void SplashMovesOnToGameConfigs()
    {
        Play.Boot();
        Assert.Equal("splash", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("pregameScreen"));
        Play.Run("wait 1.5");
        Assert.Equal("splash", Application.loadedLevelName);   // the splash stays for its 2 s
        Play.Run("wait 1.5");
        Assert.Equal("gameConfigs", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("LevelParser"));
    }
}
