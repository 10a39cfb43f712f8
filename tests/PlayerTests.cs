/*
 * Tests the player-side scripts, each case run on several interchangeable script classes that must
 * meet the same expectations. The areas covered are runner movement and jumping, camera following
 * and turning, checkpoint, respawn, attempt counting and teleport. Each case builds its objects
 * directly, fakes mouse input and trigger or collision messages, then steps frames. It then checks
 * positions, velocities, animator floats, text or printed output. Values typed dynamic let one
 * test set the same field names on script classes that share no declared type.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : Scene
{
    /// <summary>
    /// In mouse pixels counted from the bottom-left this is (790, 10), near the bottom-right corner
    /// of the 800 by 600 screen.
    /// </summary>
    static readonly Vector3 jumpButton = new Vector3(Screen.width - 10, 10, 0);

    static Rigidbody2D Runner(Type script, out Animator anim)
    {
        var runner = Make("Player", "Player");
        anim = runner.AddComponent<Animator>();
        var body = runner.AddComponent<Rigidbody2D>();
        Add(runner, script);
        return body;
    }

    [Theory]
    [InlineData(typeof(movee))]
    [InlineData(typeof(movee1))]
    public void RunnerRunsAndJumpsWhileTheButtonIsHeld(Type script)
    {
        var body = Runner(script, out var anim);
        // After 1 s of frames the runner is at x 8 and its animator's Speed is 0.1. Holding the
        // button then lowers Speed to 0.001 and sets upward velocity 15 in that same frame.
        Run(1);
        Assert.Equal(8, body.transform.position.x, 3);
        Assert.Equal(0.1f, anim.floats["Speed"]);
        Input.SetMouse(jumpButton, true);
        Engine.Step(1 / 60f);
        Assert.Equal(0.001f, anim.floats["Speed"]);
        Assert.Equal(15, body.velocity.y);
    }

    [Theory]
    [InlineData(typeof(movee))]
    [InlineData(typeof(movee1))]
    public void OnlyALandingOnGroundAllowsTheNextJump(Type script)
    {
        var body = Runner(script, out _);
        Input.SetMouse(jumpButton, true);
        Engine.Step(1 / 60f);
        // The velocity is set by hand to −3 so that any second jump would show up as 15. The
        // button stays held from here on, so only the landing rules decide.
        body.velocity = new Vector2(0, -3);
        Engine.Step(1 / 60f);
        Assert.Equal(-3, body.velocity.y);
        // A collision with an object tagged Finish must leave the velocity alone; only the
        // Ground-tagged floor allows the next jump.
        body.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Crate", "Finish")));
        Engine.Step(1 / 60f);
        Assert.Equal(-3, body.velocity.y);
        body.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D(Make("Floor", "Ground")));
        Engine.Step(1 / 60f);
        Assert.Equal(15, body.velocity.y);
    }

    static dynamic Camera(Type script, out Transform target)
    {
        target = Make("Player").transform;
        target.position = new Vector3(10, 0, 0);
        // Typed dynamic because both camera classes are set up through the same field names
        // without a shared type.
        dynamic follow = Add(Make("Main Camera"), script);
        follow.target = target;
        follow.height = 2;
        return follow;
    }

    [Theory]
    [InlineData(typeof(SmoothFollow2))]
    [InlineData(typeof(SmoothFollow21))]
    public void CameraMovesPartOfTheWayAndStaysUnrotated(Type script)
    {
        Transform camera = Camera(script, out _).transform;
        Engine.Step(0.1f);
        // After one 0.1 s step, x 5 is half of the target's 10 and y 1 is half of height 2; w 1
        // means the camera has not turned.
        Assert.Equal("(5.00, 1.00, -5.00)", camera.position.ToString());
        Assert.Equal(1, camera.rotation.w);
    }

    [Theory]
    [InlineData(typeof(SmoothFollow2), false, 1)]
    [InlineData(typeof(SmoothFollow2), true, 0.5)]
    [InlineData(typeof(SmoothFollow21), false, 1)]
    [InlineData(typeof(SmoothFollow21), true, 0.5)]
    public void UnlockedCameraTurnsToItsTarget(Type script, bool smoothRotation, double turned)
    {
        var follow = Camera(script, out var target);
        follow.lockRotation = false;
        follow.smoothRotation = smoothRotation;
        // Damping 5 over the 0.1 s step gives 0.5, the fraction the smoothed camera is expected to
        // turn toward its target; unsmoothed, it turns all the way.
        follow.rotationDamping = 5;
        Engine.Step(0.1f);
        Transform camera = follow.transform;
        var forward = camera.rotation * new Vector3(0, 0, 1);
        var toTarget = target.position - camera.position;
        // This is the angle between +z and the line to the target: acos of that line's z over its
        // length.
        double angle = Math.Acos(toTarget.z / Math.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z));
        // The clamp keeps a forward.z rounded just past ±1 from making Acos return NaN.
        Assert.Equal(angle * turned, Math.Acos(Math.Clamp(forward.z, -1, 1)), 3);
    }

    [Fact]
    public void CheckPointMovesTheSpawnXAndGoes()
    {
        var spawnPoint = Make("SpawnPoint").transform;
        spawnPoint.position = new Vector3(0, 2, 0);
        var checkPoint = Make("CheckPoint");
        checkPoint.transform.position = new Vector3(10, 5, 0);
        checkPoint.AddComponent<CheckPoint>().spawnPoint = spawnPoint;
        Enter(checkPoint, Make("Player", "Player"));
        Engine.Step(1 / 60f);
        // The spawn point takes the checkpoint's x of 10 but keeps its own y of 2, and the
        // checkpoint is destroyed by the end of the frame.
        Assert.Equal("(10.00, 2.00, 0.00)", spawnPoint.position.ToString());
        Assert.False(checkPoint);
    }

    [Theory]
    [InlineData(typeof(PlayerRespawn))]
    [InlineData(typeof(PlayerRespawn1))]
    public void RespawnReplacesWhateverEntersWithAFollowedCopy(Type script)
    {
        var follow = Make("Main Camera", "MainCamera").AddComponent<SmoothFollow2>();
        follow.gameObject.AddComponent<Camera>();
        var prefab = Make("Player", "Player");
        // Inactive, so only the copy made by the respawn runs and can be followed.
        prefab.active = false;
        var spawnPoint = Make("SpawnPoint").transform;
        spawnPoint.position = new Vector3(3, 4, 0);
        var pit = Make("Pit");
        var respawn = Add(pit, script);
        respawn.Player = prefab;
        respawn.spawnPoint = spawnPoint;
        var crate = Make("Crate");
        // An untagged crate is enough: it is destroyed, and a copy named Player(Clone) appears
        // active at the spawn point with the camera following it.
        Enter(pit, crate);
        Engine.Step(1 / 60f);
        Assert.False(crate);
        Assert.Equal("Player(Clone)", follow.target.name);
        Assert.True(follow.target.gameObject.active);
        Assert.Equal("(3.00, 4.00, 0.00)", follow.target.position.ToString());
    }

    [Theory]
    [InlineData(typeof(attempts))]
    [InlineData(typeof(attempts1))]
    [InlineData(typeof(attempts2))]
    public void AttemptsCountPlayerEntriesOnly(Type script)
    {
        var pit = Make("Pit");
        var text = Make("Text").AddComponent<Text>();
        Add(pit, script).attemptsCounter = text;
        Enter(pit, Make("Player", "Player"));
        Enter(pit, Make("Player", "Player"));
        // Two Player-tagged entries and one untagged crate; only the two Player entries count.
        Enter(pit, Make("Crate"));
        Engine.Step(1 / 60f);
        Assert.Equal("ATTEMPTS: 2", text.text);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TeleportMovesAndTurnsThePlayerWithOrWithoutASound(bool withSound)
    {
        var dest = Make("Dest").transform;
        dest.position = new Vector3(20, 5, 0);
        // One radian about z.
        dest.rotation = Quaternion.EulerAngles(0, 0, 1);
        var teleport = Make("Teleport").AddComponent<Spawn1>();
        teleport.dest = dest;
        if (withSound) teleport.sound = new AudioClip { name = "whoosh" };
        var player = Make("Player", "Player");
        // The teleport must act during the trigger message itself, before any frame is stepped;
        // printed holds what was written meanwhile.
        string printed = Printed(() => Enter(teleport.gameObject, player));
        Assert.Equal(dest.position, player.transform.position);
        Assert.Equal(dest.rotation, player.transform.rotation);
        // Trim drops the line break around the printed text; with no clip, nothing at all is
        // printed.
        Assert.Equal(withSound ? "sound whoosh plays at (20.00, 5.00, 0.00)" : "", printed.Trim());
    }
}
