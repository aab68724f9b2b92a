using System.Globalization;
using popStar;
using UnityEngine;
using Xunit;

public class ConfigTests : Fresh
{
    private readonly Config config;

    public ConfigTests()
    {
        config = Config.SharedConfig;
    }

    [Fact]
    public void SettersSaveUnderThePropertyName()
    {
        config.RateDate = 5;
        config.MyCoin = 7;
        config.Rated = true;
        config.AudioOn = false;
        config.Mode = (GameMode)2;

        Assert.Equal(5, PlayerPrefs.GetInt("RateDate"));
        Assert.Equal(7, PlayerPrefs.GetInt("MyCoin"));
        Assert.Equal(1, PlayerPrefs.GetInt("Rated"));
        Assert.Equal(0, PlayerPrefs.GetInt("AudioOn"));
        Assert.Equal(2, PlayerPrefs.GetInt("Mode"));
    }

    [Fact]
    public void LoadAllRestoresSavedKeysAndSeedsMissingOnes()
    {
        PlayerPrefs.SetInt("MyCoin", 42);
        PlayerPrefs.SetInt("Rated", 1);
        PlayerPrefs.SetInt("AudioOn", 2);
        PlayerPrefs.SetInt("Mode", 3);

        config.LoadAll();

        Assert.True(config.IsLoaded());
        Assert.Equal(42, config.MyCoin);
        Assert.True(config.Rated);
        Assert.False(config.AudioOn);
        Assert.Equal(3, (int)config.Mode);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
        Assert.Equal(1, PlayerPrefs.GetInt("MusicOn"));
        Assert.True(PlayerPrefs.HasKey("IsSupportIAP"));
    }

    [Fact]
    public void LoadAllWritesTheFirstSignInKeysOnlyWhenMissing()
    {
        config.LoadAll();
        Assert.Equal(Day(0), PlayerPrefs.GetString("FirstRegisterDate"));
        Assert.Equal(Day(0), PlayerPrefs.GetString("RegisterLastDate"));
        Assert.Equal(1, PlayerPrefs.GetInt("RegisterNum"));

        PlayerPrefs.SetString("FirstRegisterDate", Day(-9));
        PlayerPrefs.SetString("RegisterLastDate", Day(-2));
        PlayerPrefs.SetInt("RegisterNum", 5);
        new Config().LoadAll();
        Assert.Equal(Day(-9), PlayerPrefs.GetString("FirstRegisterDate"));
        Assert.Equal(Day(-2), PlayerPrefs.GetString("RegisterLastDate"));
        Assert.Equal(5, PlayerPrefs.GetInt("RegisterNum"));
    }

    [Fact]
    public void LoadAllTellsPadsAndFullScreensFromTheScreen()
    {
        Screen.SetResolution(768, 1024, true);
        config.LoadAll();
        Assert.True(config.isPad);
        Assert.False(config.isFullScreen);

        Config.SharedConfig = new Config();
        Screen.SetResolution(1080, 2340, true);
        Config.SharedConfig.LoadAll();
        Assert.False(Config.SharedConfig.isPad);
        Assert.True(Config.SharedConfig.isFullScreen);
    }

    [Fact]
    public void ChannelAndLanguageDecideAdsAndPurchases()
    {
        config.AdStatus = 1;
        config.ChannelString = "vivo";
        Assert.Equal(1, config.AdStatus);
        config.ChannelString = "oppo";
        Assert.Equal(2, config.AdStatus);
        Assert.False(config.IsSupportIAP);
        Assert.False(config.SupportVideoAds);

        CultureInfo.CurrentUICulture = new CultureInfo("zh-CN");
        Assert.True(config.IsChinese);
        Assert.True(config.IsSupportIAP);

        config.ChannelString = "gc_store";
        Assert.False(config.IsSupportIAP);
        Assert.True(config.SupportVideoAds);
        config.ChannelString = "qq";
        Assert.True(config.SupportVideoAds);
    }
}
