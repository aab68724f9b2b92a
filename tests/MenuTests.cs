using System;
using System.Globalization;
using popStar;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests : Fresh
{
    [Fact]
    public void CoinLabelShowsTheSavedCoinsAndFollowsChanges()
    {
        PlayerPrefs.SetInt("MyCoin", 120);
        Play();
        Assert.Equal("120", Player.CoinLabel.text);

        Config.SharedConfig.MyCoin = 130;
        Player.Frame("Update");
        Assert.Equal("130", Player.CoinLabel.text);
    }

    [Fact]
    public void StoreOpensWhenPurchasesAreSupported()
    {
        CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
        Config.SharedConfig.ChannelString = "oppo";
        Play("CoinBar.GoStore");
        Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), Player.Canvas.Find("StorePage").localScale);
        Assert.Contains("Umeng: event StorePage", Log);
        Assert.DoesNotContain("Dialog", Log);

        Player.Canvas.Find("StorePage").parent = null;
        Player.Run("Menu.GoStore");
        Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), Player.Canvas.Find("StorePage").localScale);
    }

    [Fact]
    public void StoreShowsANoticeInTheSystemLanguageWithoutPurchases()
    {
        Play("CoinBar.GoStore");
        Assert.Contains("Dialog: Not available now.", Log);

        CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
        Player.Run("CoinBar.GoStore");
        Assert.Contains("Dialog: 购买金币", Log);
        Assert.Equal(0, Player.Canvas.childCount);
    }

    [Fact]
    public void LaunchersLoadTheirGame()
    {
        Play("Menu.GoShapes1010:2");
        Assert.Equal(2, ButtonEliminate.gameMode);
        Assert.Contains("Umeng: page Game1010", Log);
        Assert.Equal("MainScene", SceneManager.GetActiveScene().name);

        Play("Menu.GoPopstar");
        Assert.Equal("PopStar", SceneManager.GetActiveScene().name);
        Assert.Contains("AudioSource: play button", Log);
    }

    [Fact]
    public void ButtonsAreSilentWithAudioOff()
    {
        PlayerPrefs.SetInt("AudioOn", 0);
        Play("Menu.GoTetris");
        Assert.Equal("Tetris", SceneManager.GetActiveScene().name);
        Assert.DoesNotContain("AudioSource", Log);
    }

    [Fact]
    public void MenuPanelsOpenUnderCanvasAndCloseRemovesTheMenu()
    {
        Play("Menu.GoEliminate", "Menu.GoRegister");
        Assert.Equal(new Vector3(1, 1, 1), Player.Canvas.Find("EliminateMode").localScale);
        Assert.Equal(new Vector3(1, 1, 1), Player.Canvas.Find("RegisterPage").localScale);

        Player.Run("Menu.closeEliminate");
        Assert.Null(GameObject.Find("Menu"));
    }

    [Fact]
    public void GoodRatePaysOnceAndRemovesThePrompt()
    {
        Play("RateIt.GoodRate");

        Assert.Null(GameObject.Find("RateIt"));
        Assert.True(Config.SharedConfig.Rated);
        double minutes = (DateTime.Now - new DateTime(2017, 1, 1)).TotalMinutes;
        Assert.InRange(Config.SharedConfig.RateDate, minutes - 1, minutes);
        Assert.Equal(500, PlayerPrefs.GetInt("MyCoin"));
        Assert.Contains("Android: com.unity3d.player.UnityPlayer.currentActivity.GoRate(1)", Log);
    }

    [Fact]
    public void CancelRateRemovesThePromptWithoutReward()
    {
        Play();
        GameRate rate = GameObject.Find("RateIt").GetComponent<GameRate>();
        Player.Run("RateIt.CancleRate");
        Assert.Null(GameObject.Find("RateIt"));

        rate.CancleRate();
        Assert.False(Config.SharedConfig.Rated);
        Assert.Equal(0, Config.SharedConfig.MyCoin);
    }
}
