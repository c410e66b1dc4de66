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
        Play.Run("wait 3");
        Assert.Equal("gameConfigs", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("LevelParser"));
    }
}
