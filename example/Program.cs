/*
 * Drives a scripted playthrough of two scenes on the Engine class's frame loop. It builds the
 * objects by hand, wires script fields as the inspector would, and steps frames at 60 per second.
 * It fakes trigger touches, mouse presses and a ground landing, printing a status line after each.
 * Level1 runs first; if level1 has asked for the MainMenu scene by its end, the engine is reset
 * and the menu is built and clicked. The static follow and attemptsText are filled by PlayLevel1
 * and read by Touch and Report, so those two work only inside that level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part: builds scenes out of the scripts, steps frames and sends the touches
// that physics and the mouse would report.
public static class Program
{
    /// <summary>
    /// Touch and Report read the runner through this camera script's target, so after a respawn
    /// retargets the camera they see the new copy.
    /// </summary>
    static SmoothFollow2 follow;
    static Text attemptsText;

    public static void Main()
    {
        PlayLevel1();
        // Stays null unless some script called Application.LoadLevel during the level.
        string next = Application.loadedLevelName;
        Console.WriteLine($"asks for scene: {next}");
        // Reset empties the scene but leaves PlayerPrefs alone, so a SavedLevel1 stored in level1
        // carries into the menu.
        Engine.Reset();
        if (next == "MainMenu") ShowMainMenu();
    }

    static void PlayLevel1()
    {
        Console.WriteLine("== level1");
        var player = Runner("Player");
        var prefab = Runner("Player");
        // Inactive, so Engine.Step skips its scripts and it serves only as the original that
        // respawning copies.
        prefab.active = false;
        var camera = Make("Main Camera", 0, 0, "MainCamera");
        camera.AddComponent<Camera>();
        follow = camera.AddComponent<SmoothFollow2>();
        follow.target = player.transform;
        Make("Score", 0, 0).AddComponent<ScoreSystem1>();
        var coin = Make("Coin", 5, 0);
        coin.AddComponent<CoinPickup1>();
        var spawnPoint = Make("SpawnPoint", 0, 2);
        var checkPoint = Make("CheckPoint", 10, 0);
        checkPoint.AddComponent<CheckPoint>().spawnPoint = spawnPoint.transform;
        var pit = Make("Pit", 15, -3);
        var respawn = pit.AddComponent<PlayerRespawn>();
        respawn.Player = prefab;
        respawn.spawnPoint = spawnPoint.transform;
        attemptsText = Make("AttemptsText", 0, 0).AddComponent<Text>();
        pit.AddComponent<attempts>().attemptsCounter = attemptsText;
        var ground = Make("Ground", 0, -1, "Ground");
        var finish = Make("Finish", 40, 0);
        finish.AddComponent<Level1_Unlocker>();

        Run(0.5f);
        Touch("coin", coin);
        Run(0.5f);
        Touch("checkpoint", checkPoint);
        Run(0.5f);
        Touch("pit", pit);
        Run(0.5f);
        // The point (790, 10) is near the bottom-right corner of the 800 by 600 screen; holding it
        // for 0.1 s is 6 frames, with Input.down true only in the first.
        Input.SetMouse(new Vector3(Screen.width - 10, 10, 0), true);
        Run(0.1f);
        Input.SetMouse(new Vector3(), false);
        Report("jump");
        // Fakes the landing by sending a collision with the Ground-tagged object to whichever
        // runner the camera follows.
        follow.target.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(ground));
        Run(0.5f);
        Report("landing on the ground");
        Touch("finish", finish);
        float waited = 0;
        // Steps single frames until a script asks for a scene or 10 s pass, so a delayed LoadLevel
        // after the finish is still caught; waited then holds the delay.
        for (; Application.loadedLevelName == null && waited < 10; waited += 1 / 60f) Engine.Step(1 / 60f);
        Console.WriteLine($"{waited:0.0} s after the finish");
    }

    static void ShowMainMenu()
    {
        Console.WriteLine("== MainMenu");
        Make("Main Camera", 0, 0, "MainCamera").AddComponent<Camera>();
        var menu = Make("Menu", 0, 0).AddComponent<MenuLevelLock>();
        // Seven slots, so each index matches its level number from 1 to 6; slot 0 stays unused.
        var unlocked = new GUITexture[7];
        for (int i = 1; i <= 6; i++)
        {
            unlocked[i] = Make($"Level{i}Unlocked", 0, 0).AddComponent<GUITexture>();
            // GetField returns null for a name the menu script has no public field for, and
            // SetValue on it then throws NullReferenceException.
            Assign(menu, $"level{i}Unlocked", unlocked[i]);
            Assign(menu, $"level{i}Locked", Make($"Level{i}Locked", 0, 0).AddComponent<GUITexture>());
            // The ray from a screen point keeps its x and y, so level i's 80-wide box spans x from
            // 100i − 40 to 100i + 40 at y 300; for example, Click at x 200 meets Level2Collider.
            var collider = Make($"Level{i}Collider", 100 * i, 300);
            collider.AddComponent<Collider>().size = new Vector3(80, 80, 1);
            Assign(menu, $"level{i}Collider", collider);
        }
        // One frame lets the menu script's Start and Update run before the enabled flags are read.
        Engine.Step(1 / 60f);
        Console.Write("unlocked:");
        for (int i = 1; i <= 6; i++) if (unlocked[i].enabled) Console.Write($" level{i}");
        Console.WriteLine();
        Click("Level2Collider", 200);
        Click("Level3Collider", 300);
    }

    static GameObject Runner(string name)
    {
        var runner = Make(name, 0, 0, "Player");
        runner.AddComponent<Animator>();
        runner.AddComponent<Rigidbody2D>();
        runner.AddComponent<Collider2D>();
        runner.AddComponent<movee>();
        return runner;
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        // Cameras sit at z −10, so their rays along +z reach boxes at z 0, which span z −0.5 to
        // 0.5.
        obj.transform.position = new Vector3(x, y, tag == "MainCamera" ? -10 : 0);
        return obj;
    }

    // The inspector's part: a scene object set into a script's field.
    static void Assign(object script, string field, object value)
    {
        script.GetType().GetField(field).SetValue(script, value);
    }

    static void Run(float seconds)
    {
        // Rounds to whole 1/60 s frames: 0.5 s gives 30 frames and 0.1 s gives 6.
        for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Step(1 / 60f);
    }

    // What physics reports when the runner enters a trigger.
    static void Touch(string what, GameObject trigger)
    {
        trigger.SendMessage("OnTriggerEnter2D", follow.target.GetComponent(typeof(Collider2D)));
        // A Destroy or coroutine that the handler started is queued at the current time, so this
        // Step carries it out before Report prints.
        Engine.Step(1 / 60f);
        Report(what);
    }

    static void Report(string what)
    {
        var runner = follow.target;
        Console.WriteLine($"{what}: {runner.name} x {runner.position.x:0.00}, camera x {follow.transform.position.x:0.00}, "
            + $"{string.Join(" ", GUI.labels)}, {attemptsText.text}, y velocity {runner.rigidbody2D.velocity.y:0.00}, "
            + $"SavedLevel1 {PlayerPrefs.GetInt("SavedLevel1")}");
    }

    static void Click(string what, float x)
    {
        // Cleared first, so the printed scene is only one this click asked for, and "nothing
        // loads" is shown otherwise.
        Application.loadedLevelName = null;
        Input.SetMouse(new Vector3(x, 300, 0), true);
        Engine.Step(1 / 60f);
        Input.SetMouse(new Vector3(x, 300, 0), false);
        Engine.Step(1 / 60f);
        Console.WriteLine($"click {what}: {Application.loadedLevelName ?? "nothing loads"}");
    }
}
