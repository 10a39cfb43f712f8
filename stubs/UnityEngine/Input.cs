// A plain stand-in of the Unity engine's mouse, camera ray, box raycast and immediate GUI, not the
// engine: the host sets the mouse, and the GUI keeps the labels drawn this frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static bool held, wasHeld, down;

        // Pixels, y up from the bottom of the screen.
        public static Vector3 mousePosition;

        public static bool GetMouseButton(int button) => button == 0 && held;

        // True only in the first frame the button is held.
        public static bool GetMouseButtonDown(int button) => button == 0 && down;

        public static void SetMouse(Vector3 position, bool buttonHeld)
        {
            mousePosition = position;
            held = buttonHeld;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (var obj in Engine.objects)
                {
                    if (obj.active && obj.tag == "MainCamera" && obj.GetComponent(typeof(Camera)) is Camera camera && camera.enabled) return camera;
                }
                return null;
            }
        }

        // A pixel is one world unit; the ray runs along +z from the camera's depth.
        public Ray ScreenPointToRay(Vector3 position) => new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
    }

    // A 3D box centred on its object.
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        // The nearest box collider of an active object that the ray meets within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            float nearest = float.MaxValue;
            foreach (var obj in Engine.objects)
            {
                if (!obj.active || !(obj.GetComponent(typeof(Collider)) is Collider box)) continue;
                float near = 0, far = maxDistance;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    float origin = ray.origin[i], direction = ray.direction[i];
                    float low = box.transform.position[i] - box.size[i] / 2, high = low + box.size[i];
                    if (direction == 0)
                    {
                        if (origin < low || origin > high) far = -1;
                        continue;
                    }
                    float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                if (near > far || near >= nearest) continue;
                nearest = near;
                hitInfo.collider = box;
            }
            return hitInfo.collider != null;
        }
    }

    public class GUISkin
    {
        public Font font;
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();

        // The text drawn by Label this frame.
        public static readonly List<string> labels = new List<string>();

        public static void Label(Rect position, string text)
        {
            labels.Add(text);
        }

        // True while mouse button 0 is held inside the rect; GUI y runs down from the top.
        public static bool RepeatButton(Rect position, Texture image)
        {
            float x = Input.mousePosition.x, y = Screen.height - Input.mousePosition.y;
            return Input.GetMouseButton(0) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
        }
    }

    public class GUITexture : Behaviour
    {
    }
}
