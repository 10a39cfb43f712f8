/*
 * Checks three object scripts frame by frame: a platform that moves back and forth between its
 * limits, a dropping object removed around three seconds in, and an object removed a set number of
 * seconds after it starts.
 */
using System;
using UnityEngine;
using Xunit;

public class ObjectTests : Scene
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PlatformTurnsBackAtStartPlusMaxAmountAndAtTheStart(bool vertical)
    {
        var platform = Make("Platform").AddComponent<MovingPlatform>();
        platform.transform.position = new Vector3(2, 2, 0);
        platform.Vert = vertical;
        platform.maxAmount = 3;
        platform.step = 0.5f;
        var path = new float[13];
        for (int i = 0; i < path.Length; i++)
        {
            Engine.Step(1 / 60f);
            path[i] = vertical ? platform.transform.position.y : platform.transform.position.x;
        }
        // With start 2, step 0.5 and maxAmount 3, the platform moves one step per frame up to 5,
        // then back down to 2, then up again.
        Assert.Equal(new[] { 2.5f, 3, 3.5f, 4, 4.5f, 5, 4.5f, 4, 3.5f, 3, 2.5f, 2, 2.5f }, path);
    }

    [Fact]
    public void FallingObjectDropsAndGoesAfterThreeSeconds()
    {
        var rock = Make("Rock");
        var body = rock.AddComponent<Rigidbody2D>();
        rock.AddComponent<spawnObjects>();
        Engine.Step(1 / 60f);
        Assert.Equal(-5, body.velocity.y);
        // The Run calls on either side of each assertion straddle the removal time, so the object
        // must still exist before it and be gone after it.
        Run(2.9f);
        Assert.True(rock);
        Run(0.2f);
        Assert.False(rock);
    }

    [Fact]
    public void TimedObjectGoesSecondsAfterItsFirstUpdate()
    {
        var smoke = Make("Smoke");
        smoke.AddComponent<DestroyObjectSceonds>().Seconds = 2;
        Run(1.95f);
        Assert.True(smoke);
        Run(0.1f);
        Assert.False(smoke);
    }
}
