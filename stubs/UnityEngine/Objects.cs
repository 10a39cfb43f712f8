// A plain stand-in of the Unity engine's object model, not the engine: objects, components and
// transforms with only the members the scripts call, plus the host's AddComponent and SendMessage.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.Destroy(obj, t);
        }

        // Copies a GameObject and its components' fields; the copy is active and runs from the next step.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject) original;
            // The copy here is always active, whereas Unity's clone keeps the original's active
            // state. Component fields that point into the source object also stay pointing at it,
            // where Unity redirects them to the clone.
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            foreach (var component in source.components)
            {
                if (component is Transform) continue;
                var clone = component.Copy();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";
        public bool active { get; set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        // Calls the named method on every component that has it; one returning IEnumerator runs as a coroutine.
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is passed over silently here, whereas Unity's
            // SendMessage by default logs an error when nothing receives it.
            foreach (var component in components.ToArray())
            {
                if (!this) return;
                Engine.Call(component, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public AudioSource audio => (AudioSource) GetComponent(typeof(AudioSource));
        public Rigidbody2D rigidbody2D => (Rigidbody2D) GetComponent(typeof(Rigidbody2D));

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public Component GetComponent(string type) => gameObject.GetComponent(type);

        internal virtual Component Copy() => (Component) MemberwiseClone();

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Run(this, routine);
        }
    }

    // No parents and no scale: local and world space are the same.
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Quaternion localRotation
        {
            get => rotation;
            set => rotation = value;
        }

        public Vector3 up => rotation * new Vector3(0, 1, 0);

        public Vector3 TransformPoint(float x, float y, float z) => position + rotation * new Vector3(x, y, z);

        public void Translate(Vector3 translation)
        {
            position = position + rotation * translation;
        }

        public void LookAt(Transform target, Vector3 worldUp)
        {
            rotation = Quaternion.LookRotation(target.position - position, worldUp);
        }
    }
}
