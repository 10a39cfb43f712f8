// A plain stand-in of the Unity engine's 2D physics, animation, audio and art types, not the engine:
// no simulation, no rendering and no audio device; what they are asked to do is kept or printed.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Component
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        public Collision2D(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    // A stored velocity: nothing moves it.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Animator : Behaviour
    {
        public string playing;
        public List<string> triggers = new List<string>();
        public Dictionary<string, float> floats = new Dictionary<string, float>();

        public void Play(string stateName)
        {
            playing = stateName;
        }

        public void SetTrigger(string name)
        {
            triggers.Add(name);
        }

        public void SetFloat(string name, float value)
        {
            floats[name] = value;
        }

        // A copy keeps its own state apart from the original's.
        internal override Component Copy()
        {
            var copy = (Animator) base.Copy();
            copy.triggers = new List<string>(triggers);
            copy.floats = new Dictionary<string, float>(floats);
            return copy;
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine($"sound {clip.name} plays on {name}");
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine($"sound {clip.name} plays at {position}");
        }
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Font : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }
}
