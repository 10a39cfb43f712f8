using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's statics are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene with no saved progress and no score.
public class Scene
{
    public Scene()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        ScoreSystem1.myScore = 0;
    }

    protected static GameObject Make(string name, string tag = "Untagged")
    {
        return new GameObject(name) { tag = tag };
    }

    // A script given by its type, as the inspector would attach it.
    protected static dynamic Add(GameObject obj, Type script)
    {
        return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(script).Invoke(obj, null);
    }

    // The trigger entry that the engine's physics would report.
    protected static void Enter(GameObject trigger, GameObject other)
    {
        var collider = (Collider2D) other.GetComponent(typeof(Collider2D)) ?? other.AddComponent<Collider2D>();
        trigger.SendMessage("OnTriggerEnter2D", collider);
    }

    protected static void Run(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds * 60); i++) Engine.Step(1 / 60f);
    }

    // What the scripts print while the action runs.
    protected static string Printed(Action action)
    {
        var output = new StringWriter();
        var console = Console.Out;
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }
}
