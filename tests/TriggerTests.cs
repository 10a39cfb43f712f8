/*
 * Tests for scripts that react to trigger entries, mouse input and timers by removing objects,
 * loading scenes, playing animations or playing a sound. Each test attaches a script through the
 * Scene helpers, fires the event directly or steps the engine at 60 frames a second, and then
 * checks which objects still exist, the loaded scene name, the Animator's recorded state or the
 * printed output.
 */
using System;
using UnityEngine;
using Xunit;

public class TriggerTests : Scene
{
    /// <summary>
    /// Names must match exactly: a (Clone) suffix stops every script from acting.
    /// CollideDestroyPlayer removes both objects for plaier, while CollideDestroyPlayer1 removes
    /// only itself for Player. Both animation scripts remove both objects for 30,9 but only the
    /// hazard for idel1.
    /// </summary>
    [Theory]
    [InlineData(typeof(CollideDestroyPlayer), "plaier", true, true)]
    [InlineData(typeof(CollideDestroyPlayer), "plaier(Clone)", false, false)]
    [InlineData(typeof(CollideDestroyPlayer1), "Player", true, false)]
    [InlineData(typeof(CollideDestroyPlayer1), "Player(Clone)", false, false)]
    [InlineData(typeof(AnimationOntrigger), "30,9", true, true)]
    [InlineData(typeof(AnimationOntrigger), "idel1", true, false)]
    [InlineData(typeof(AnimationOntrigger), "30,9(Clone)", false, false)]
    [InlineData(typeof(AnimationOntrigger1), "30,9", true, true)]
    [InlineData(typeof(AnimationOntrigger1), "idel1", true, false)]
    [InlineData(typeof(AnimationOntrigger1), "idel1(Clone)", false, false)]
    public void ExactNamesDecideWhatIsRemoved(Type script, string name, bool removesThis, bool removesOther)
    {
        var hazard = Make("Hazard");
        Add(hazard, script);
        var other = Make(name, "Player");
        Enter(hazard, other);
        // The step lets removals done with Destroy take effect before the check. A removed object
        // tests false, so !hazard is true once it is gone.
        Engine.Step(1 / 60f);
        Assert.Equal(removesThis, !hazard);
        Assert.Equal(removesOther, !other);
    }

    [Fact]
    public void ScenesLoadOnEntryButtonMouseAndSplashTimer()
    {
        // LevelAdvance must load on entry at once, and LoadLvels when its LoadLevel method is
        // called.
        var exit = Make("Exit").AddComponent<LevelAdvance>();
        exit.Level = "level2";
        Enter(exit.gameObject, Make("Player", "Player"));
        Assert.Equal("level2", Application.loadedLevelName);
        var button = Make("Button").AddComponent<LoadLvels>();
        button.Level = "level3";
        button.LoadLevel();
        Assert.Equal("level3", Application.loadedLevelName);
        // LoadLvels1 must wait for a mouse press: a step without one leaves level3 loaded.
        Make("Back").AddComponent<LoadLvels1>().Level = "level4";
        Engine.Step(1 / 60f);
        Assert.Equal("level3", Application.loadedLevelName);
        Input.SetMouse(new Vector3(), true);
        Engine.Step(1 / 60f);
        Assert.Equal("level4", Application.loadedLevelName);
        // Reset clears the earlier objects and the loaded name, so only the splash counts. After
        // 8.9 s, or 534 steps, nothing is loaded; 0.2 s more reaches 9.1 s with fb loaded.
        Engine.Reset();
        Make("Splash").AddComponent<fADEINout>();
        Run(8.9f);
        Assert.Null(Application.loadedLevelName);
        Run(0.2f);
        Assert.Equal("fb", Application.loadedLevelName);
    }

    [Theory]
    [InlineData(typeof(mainmenu1), "MainMenu1")]
    [InlineData(typeof(play1), "stage")]
    public void MenuButtonShowsHoverAndLoadsOnClick(Type script, string scene)
    {
        var obj = Make("Button");
        var renderer = obj.AddComponent<SpriteRenderer>();
        var button = Add(obj, script);
        // The sprites are set after the script is attached, through the dynamic handle Add
        // returns. Hover must show Button_Down, leaving must restore Button, and a click must load
        // the scene.
        button.Button = new Sprite();
        button.Button_Down = new Sprite();
        obj.SendMessage("OnMouseEnter");
        Assert.Same(button.Button_Down, renderer.sprite);
        obj.SendMessage("OnMouseExit");
        Assert.Same(button.Button, renderer.sprite);
        obj.SendMessage("OnMouseDown");
        Assert.Equal(scene, Application.loadedLevelName);
    }

    [Fact]
    public void AnyEntryPlaysWindds()
    {
        var flag = Make("Flag");
        var anim = flag.AddComponent<Animator>();
        flag.AddComponent<Aniim>();
        // The step first lets the script run its start-up. After that, an untagged Leaf entering
        // is enough to play windds.
        Engine.Step(1 / 60f);
        Enter(flag, Make("Leaf"));
        Assert.Equal("windds", anim.playing);
    }

    [Theory]
    [InlineData(typeof(PlayAnimationn), 0.5f)]
    [InlineData(typeof(PlayAnimationn1), 0.3f)]
    public void EntrySetsTriggerThenTrigger1AfterTheDelay(Type script, float delay)
    {
        var door = Make("Door");
        var anim = door.AddComponent<Animator>();
        Add(door, script);
        // After a start-up step, entry must set Trigger at once and Trigger1 only after the delay.
        // Running the delay minus 0.05 s shows only the first trigger; 0.1 s more shows both.
        Engine.Step(1 / 60f);
        Enter(door, Make("Player", "Player"));
        Run(delay - 0.05f);
        Assert.Equal(new[] { "Trigger" }, anim.triggers);
        Run(0.1f);
        Assert.Equal(new[] { "Trigger", "Trigger1" }, anim.triggers);
    }

    [Fact]
    public void KDRewPlaysOnceOnStart()
    {
        var speaker = Make("Speaker");
        speaker.AddComponent<AudioSource>();
        speaker.AddComponent<Audio>().KDRew = new AudioClip { name = "KDRew" };
        // Half a second of steps must print exactly one play line, so the clip plays once at start
        // and not again.
        Assert.Equal("sound KDRew plays on Speaker", Printed(() => Run(0.5f)).Trim());
    }
}
