// A plain stand-in of the Unity engine's player loop, not the engine: the host steps frames and the
// scripts get Main, Start, Update and OnGUI by name, coroutines on stepped time, and timed Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at, int frame)> waiting = new();
        static readonly List<(Object obj, double at)> doomed = new();
        static double time;
        static int frame;

        // Starts from an empty scene: no objects, nothing pending, no mouse, no scene asked for.
        public static void Reset()
        {
            objects.Clear();
            started.Clear();
            waiting.Clear();
            doomed.Clear();
            time = 0;
            frame = 0;
            Input.SetMouse(new Vector3(), false);
            Input.down = Input.wasHeld = false;
            Application.loadedLevelName = null;
        }

        // One frame: Main and Start on first frames, Update, OnGUI, due coroutines, due removals.
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            frame++;
            Input.down = Input.held && !Input.wasHeld;
            Input.wasHeld = Input.held;
            var scripts = new List<MonoBehaviour>();
            foreach (var obj in objects.ToArray())
            {
                if (obj.active) scripts.AddRange(obj.components.OfType<MonoBehaviour>());
            }
            foreach (var script in scripts)
            {
                if (Runs(script) && started.Add(script))
                {
                    Call(script, "Main", null);
                    Call(script, "Start", null);
                }
            }
            foreach (var script in scripts)
            {
                if (Runs(script)) Call(script, "Update", null);
            }
            GUI.labels.Clear();
            foreach (var script in scripts)
            {
                if (Runs(script)) Call(script, "OnGUI", null);
            }
            foreach (var entry in waiting.ToArray())
            {
                if (entry.at > time + 1e-5 || entry.frame >= frame) continue;
                waiting.Remove(entry);
                Run(entry.owner, entry.routine);
            }
            foreach (var entry in doomed.ToArray())
            {
                if (entry.at > time + 1e-5) continue;
                doomed.Remove(entry);
                Remove(entry.obj);
            }
        }

        static bool Runs(MonoBehaviour script) => script && script.enabled && script.gameObject.active;

        internal static void Call(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null || !component) return;
            var args = method.GetParameters().Length == 0 ? null : new[] { value };
            var result = method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
            if (result is IEnumerator routine) Run((MonoBehaviour) component, routine);
        }

        // Runs a coroutine up to its next yield, then waits for the seconds asked, or for the next frame.
        internal static void Run(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner || !routine.MoveNext()) return;
            double seconds = routine.Current is WaitForSeconds wait ? wait.seconds : 0;
            waiting.Add((owner, routine, time + seconds, frame));
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj) doomed.Add((obj, time + t));
        }

        static void Remove(Object obj)
        {
            if (!obj) return;
            obj.destroyed = true;
            if (obj is Component component) component.gameObject.components.Remove(component);
            if (obj is GameObject gameObject)
            {
                gameObject.components.ForEach(c => c.destroyed = true);
                objects.Remove(gameObject);
            }
        }
    }

    public static class Time
    {
        /// <summary>
        /// A field the host sets on each Step in this stub, whereas Unity's Time.deltaTime is
        /// read-only to scripts.
        /// </summary>
        public static float deltaTime;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        // The scene last asked for; loading it is the host's part.
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            // Prints to standard output in this stub rather than to Unity's Console window and
            // player log.
            Console.WriteLine(message);
        }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key) => values.TryGetValue(key, out int value) ? value : 0;

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Does nothing in this stub; Unity's PlayerPrefs.Save writes the stored keys to disk.
        /// </summary>
        public static void Save()
        {
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 800 by 600 and writable in this stub, where Unity's Screen.width and height are
        /// read-only and come from the actual window.
        /// </summary>
        public static int width = 800, height = 600;
    }
}
