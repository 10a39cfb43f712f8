/*
 * Tests for saved progress. Coin pickups raise a score that is drawn and saved under TotalScore,
 * and an unlocker turns that total into SavedLevel keys on start. Finish triggers save their level
 * and load a menu after a delay, menu scripts show and open levels from those keys, and reset
 * scripts clear them. Each test builds objects with the Scene helpers, steps the engine at 60
 * frames a second, and reads PlayerPrefs, GUI labels or the loaded scene name.
 */
using System;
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
        // Two entries by a Player-tagged object give 20, so each counted pickup adds 10; the
        // Ground-tagged rock must add nothing.
        Enter(coin, player);
        Enter(coin, player);
        Enter(coin, Make("Rock", "Ground"));
        // One step must draw exactly one label, and by then the total must already be saved.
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
        // Four pickups give 40. The unlocker, added afterwards, must turn that total into levels 1
        // and 2 on its start, each saved under its own number.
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
    [InlineData(90, 7)]
    [InlineData(95, 8)]
    [InlineData(201, 11)]
    public void UnlockThresholdsAreStrict(int totalScore, int lastUnlocked)
    {
        // Each row gives a saved total and the last level it should open. Levels up to that one
        // save their own number, and the rest read 0. A total of 20 opens nothing, though 40 in
        // the test above opened two.
        PlayerPrefs.SetInt("TotalScore", totalScore);
        Make("Unlocker").AddComponent<Level1_Unlockerr>();
        Engine.Step(1 / 60f);
        for (int level = 1; level <= 11; level++)
            Assert.Equal(level <= lastUnlocked ? level : 0, PlayerPrefs.GetInt("SavedLevel" + level));
    }

    [Theory]
    [InlineData(typeof(Level1_Unlocker), 1, "MainMenu")]
    [InlineData(typeof(Level2_Unlocker), 2, "MainMenu")]
    [InlineData(typeof(Level3_Unlocker), 3, "MainMenu")]
    [InlineData(typeof(Level4_Unlocker), 4, "MainMenu")]
    [InlineData(typeof(Level5_Unlocker), 5, "MainMenu")]
    [InlineData(typeof(Level6_Unlocker), 6, "MainMenu1")]
    [InlineData(typeof(Level7_Unlocker1), 7, "MainMenu1")]
    [InlineData(typeof(Level8_Unlocker2), 8, "MainMenu1")]
    [InlineData(typeof(Level9_Unlocker3), 9, "MainMenu1")]
    [InlineData(typeof(Level10_Unlocker4), 10, "MainMenu1")]
    [InlineData(typeof(Level11_Unlocker5), 11, "CREDITS")]
    public void FinishSavesTheLevelAndLoadsTheMenuFiveSecondsLater(Type script, int level, string scene)
    {
        // Each finish script is checked for its level number and the scene it loads: levels 1 to 5
        // load MainMenu, 6 to 10 load MainMenu1, and 11 loads CREDITS.
        var finish = Make("Finish");
        Add(finish, script);
        // An entry by a non-player object must neither save the level nor schedule a load, even
        // after six seconds.
        Enter(finish, Make("Crate", "Ground"));
        Run(6);
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel" + level));
        Assert.Null(Application.loadedLevelName);
        // The player entry must print one line and save the level at once; Trim drops the line
        // ending.
        Assert.Equal($"SavedLevel = {level}", Printed(() => Enter(finish, Make("Player", "Player"))).Trim());
        Assert.Equal(level, PlayerPrefs.GetInt("SavedLevel" + level));
        // Run rounds seconds to 60 Hz steps. Here 4.9 s is 294 steps, still before the load, and
        // 0.2 s adds 12 more to reach 5.1 s, so the load must fall between the two.
        Run(4.9f);
        Assert.Null(Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal(scene, Application.loadedLevelName);
    }

    // Each level starts out showing the opposite of what the menu should show.
    static object Menu(Type script, int first, int last, bool showsLocked)
    {
        Make("Main Camera", "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        var menu = Add(Make("Menu"), script);
        for (int level = first; level <= last; level++)
        {
            var unlocked = Make("Unlocked").AddComponent<GUITexture>();
            var locked = Make("Locked").AddComponent<GUITexture>();
            unlocked.enabled = !showsLocked;
            locked.enabled = showsLocked;
            // GetField finds only public fields by name, so each menu script must expose
            // level{n}Unlocked, level{n}Locked and level{n}Collider publicly. A missing one gives
            // a null FieldInfo, and SetValue then throws.
            Field(menu, $"level{level}Unlocked").SetValue(menu, unlocked);
            Field(menu, $"level{level}Locked").SetValue(menu, locked);
            // The menu scenes name the colliders of levels 10 and 11 "Level4Collider" and "Level5Collider".
            var collider = Make($"Level{(level < 10 ? level : level - 6)}Collider");
            // Each collider sits at the same point Click presses, x = 100 times the level and y =
            // 300. Its 80-unit box keeps neighbours 100 apart from overlapping, so each click
            // lands on one level.
            collider.transform.position = new Vector3(100 * level, 300, 0);
            collider.AddComponent<Collider>().size = new Vector3(80, 80, 1);
            Field(menu, $"level{level}Collider").SetValue(menu, collider);
        }
        return menu;
    }

    static System.Reflection.FieldInfo Field(object menu, string name) => menu.GetType().GetField(name);

    /// <summary>
    /// Reads the enabled flag of the texture the menu holds for that level and state, after the
    /// menu has had a step to set it.
    /// </summary>
    static bool Shows(object menu, int level, string state) => ((GUITexture) Field(menu, $"level{level}{state}").GetValue(menu)).enabled;

    /// <summary>
    /// The scene name is cleared first, so a null return means nothing loaded. The mouse is pressed
    /// for one step and released on the next, so a load on either edge is caught.
    /// </summary>
    static string Click(int level)
    {
        Application.loadedLevelName = null;
        Input.SetMouse(new Vector3(100 * level, 300, 0), true);
        Engine.Step(1 / 60f);
        Input.SetMouse(new Vector3(100 * level, 300, 0), false);
        Engine.Step(1 / 60f);
        return Application.loadedLevelName;
    }

    [Theory]
    [InlineData(typeof(MenuLevelLock), 1, 6)]
    [InlineData(typeof(MenuLevelLock1), 7, 11)]
    public void MenuOpensSavedLevelsAndLoadsTheClickedOne(Type script, int first, int last)
    {
        // Every level is saved with its own number, so every level in range must show unlocked and
        // open its scene.
        for (int level = 1; level <= 11; level++) PlayerPrefs.SetInt("SavedLevel" + level, level);
        var menu = Menu(script, first, last, true);
        Engine.Step(1 / 60f);
        for (int level = first; level <= last; level++)
        {
            Assert.True(Shows(menu, level, "Unlocked"));
            Assert.False(Shows(menu, level, "Locked"));
            Assert.Equal("level" + level, Click(level));
        }
    }

    [Theory]
    [InlineData(typeof(MenuLevelLock), 1, 6)]
    [InlineData(typeof(MenuLevelLock1), 7, 11)]
    public void WithoutProgressOnlyLevelOneOpensAndLockedLevelsCannotBeClicked(Type script, int first, int last)
    {
        // With no saved keys only level 1 counts as open. In the 7 to 11 range this means every
        // level shows locked and no click loads anything.
        var menu = Menu(script, first, last, false);
        Engine.Step(1 / 60f);
        for (int level = first; level <= last; level++)
        {
            Assert.Equal(level == 1, Shows(menu, level, "Unlocked"));
            Assert.Equal(level != 1, Shows(menu, level, "Locked"));
            Assert.Equal(level == 1 ? "level1" : null, Click(level));
        }
    }

    [Theory]
    [InlineData(typeof(DeleteAll))]
    [InlineData(typeof(DeleteAllPrefs))]
    public void ResetRemovesEverySavedKey(Type script)
    {
        // Keys for both progress and score are set, and both must read 0 after one step of either
        // reset script.
        PlayerPrefs.SetInt("SavedLevel3", 3);
        PlayerPrefs.SetInt("TotalScore", 50);
        Add(Make("Reset"), script);
        Engine.Step(1 / 60f);
        Assert.Equal(0, PlayerPrefs.GetInt("SavedLevel3"));
        Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
    }
}
