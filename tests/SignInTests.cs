using popStar;
using UnityEngine;
using Xunit;

public class SignInTests : Fresh
{
    private static bool Highlighted(int day)
    {
        return GameObject.Find("day" + day).transform.GetChild(0).gameObject.activeSelf;
    }

    [Fact]
    public void FirstDayClaimPaysAndBlocksASecondClaim()
    {
        Play();
        Assert.True(Highlighted(1));

        Player.Run("RegisterPage.Register:1");
        Assert.Equal(300, Config.SharedConfig.MyCoin);
        Assert.Equal(2, PlayerPrefs.GetInt("RegisterNum"));
        Assert.Equal(1, PlayerPrefs.GetInt("IsRegister"));
        Assert.Null(GameObject.Find("sign1"));

        Play();
        Assert.False(Highlighted(2));
    }

    [Fact]
    public void DaySevenWrapsToDayOne()
    {
        Play("RegisterPage.Register:7");
        Assert.Equal(300, Config.SharedConfig.MyCoin);
        Assert.Equal(1, PlayerPrefs.GetInt("RegisterNum"));
    }

    [Fact]
    public void ALaterDayOpensTheNextClaim()
    {
        PlayerPrefs.SetString("FirstRegisterDate", Day(-2));
        PlayerPrefs.SetString("RegisterLastDate", Day(-1));
        PlayerPrefs.SetInt("RegisterNum", 3);
        PlayerPrefs.SetInt("IsRegister", 1);
        Play();

        Assert.Equal(0, Config.SharedConfig.IsRegister);
        Assert.True(Highlighted(3));
        Assert.False(Highlighted(1));
        Assert.Equal(Day(0), PlayerPrefs.GetString("RegisterLastDate"));
    }

    [Fact]
    public void AWeekAfterTheFirstSignInTheCycleRestarts()
    {
        PlayerPrefs.SetString("FirstRegisterDate", Day(-7));
        PlayerPrefs.SetString("RegisterLastDate", Day(-1));
        PlayerPrefs.SetInt("RegisterNum", 5);
        Play();

        Assert.True(Highlighted(1));
        Assert.False(Highlighted(5));
        Assert.Equal(1, PlayerPrefs.GetInt("RegisterNum"));
    }
}
