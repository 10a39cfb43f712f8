using UnityEngine;
using Xunit;

public class ProgressTests : Scene
{
    [Fact]
    public void PlayerCoinsRaiseTheDrawnAndSavedScoreAndOtherTagsAddNothing()
    {
        Make("Score").AddComponent<ScoreSystem1>();
        var coin = Make("Coin");
        coin.AddComponent<CoinPickup1>();
        var player = Make("Player", "Player");
        Enter(coin, player);
        Enter(coin, player);
        Enter(coin, Make("Rock", "Ground"));
        Engine.Step(1 / 60f);
        Assert.Equal(new[] { "Score: 20" }, GUI.labels);
        Assert.Equal(20, PlayerPrefs.GetInt("TotalScore"));
    }

    [Fact]
    public void TheSavedScoreUnlocksLevelsOnStart()
    {
        Make("Score").AddComponent<ScoreSystem1>();
        var coin = Make("Coin");
        coin.AddComponent<CoinPickup1>();
        for (int i = 0; i < 4; i++) Enter(coin, Make("Player", "Player"));
        Engine.Step(1 / 60f);
        Make("Unlocker").AddComponent<Level1_Unlockerr>();
        Engine.Step(1 / 60f);
        Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel1"));
        Assert.Equal(2, PlayerPrefs.GetInt("SavedLevel2"));
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel3"));
    }

    [Theory]
    [InlineData(20, 0)]
    [InlineData(95, 8)]
    [InlineData(201, 11)]
    public void UnlockThresholdsAreStrict(int totalScore, int lastUnlocked)
    {
        PlayerPrefs.SetInt("TotalScore", totalScore);
        Make("Unlocker").AddComponent<Level1_Unlockerr>();
        Engine.Step(1 / 60f);
        for (int level = 1; level <= 11; level++)
            Assert.Equal(level <= lastUnlocked ? level : 0, PlayerPrefs.GetInt("SavedLevel" + level));
    }
}
