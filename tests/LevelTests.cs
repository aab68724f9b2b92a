using Hexa_Puzzle;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Fresh
{
    private static GameObject Cell(int level)
    {
        return GameObject.Find("Level" + level);
    }

    private static string SpriteOf(int level)
    {
        return Cell(level).GetComponent<Image>().sprite.name;
    }

    [Fact]
    public void CellsShowPassedCurrentAndLockedFromTheUnlockLevel()
    {
        PlayerPrefs.SetInt("UnlockLevel1", 3);
        Play();

        Assert.Equal("pass", SpriteOf(2));
        Assert.Equal("current", SpriteOf(3));
        Assert.Equal("locked", SpriteOf(4));
        Assert.Equal("3", Cell(3).transform.Find("Number").GetComponent<Text>().text);
        Assert.False(Cell(4).transform.Find("Number").gameObject.activeSelf);
        Assert.False(Cell(4).GetComponent<Button>().interactable);
        Assert.True(Cell(3).GetComponent<Button>().interactable);
    }

    [Fact]
    public void DebugOpensLevelsUpToSixtyAndPagesHoldTwenty()
    {
        PlayerPrefs.SetInt("IsDebug", 1);
        Player.Build(3);
        Player.Run();

        Assert.Equal("45", Cell(45).transform.Find("Number").GetComponent<Text>().text);
        Assert.Equal(2, Cell(45).transform.parent.GetSiblingIndex());
        Assert.Equal("pass", SpriteOf(59));
        Assert.Equal("current", SpriteOf(60));
    }

    [Fact]
    public void ClickingACellChoosesItsLevel()
    {
        Play("Level2.OnClick");
        Assert.Equal(0, GameState.chosenLevel);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);

        Player.Run("Level1.OnClick");
        Assert.Equal(1, GameState.chosenLevel);
        Assert.Equal("Main", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void SelectScreenShowsTheWorldAndThePageOfItsUnlockLevel()
    {
        GameState.chosenWorld = 2;
        PlayerPrefs.SetInt("UnlockLevel2", 21);
        Play();

        Assert.Equal(Const.WORLD_NAME[1], GameObject.Find("WorldText").GetComponent<Text>().text);
        Assert.Equal(-720, GameObject.Find("Content").transform.localPosition.x);
        Assert.DoesNotContain("Ads: banner", Log);

        PlayerPrefs.SetInt("UnlockLevel2", 20);
        popStar.Config.SharedConfig.AdStatus = 2;
        Play();
        Assert.Equal(0, GameObject.Find("Content").transform.localPosition.x);
        Assert.Contains("Ads: banner", Log);
    }
}
