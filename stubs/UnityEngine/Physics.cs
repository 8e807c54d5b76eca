// Stand-in for the Unity engine's maths, input, camera and physics: box colliders for rays and
// trigger/collision messages; a Rigidbody holds its values only (no dynamics).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public Vector3 normalized { get { float m = magnitude; return m > 0 ? this / m : zero; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    /// <summary>Keeps the Euler angles it was made from.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    /// <summary>A box centred on its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
        public bool isTrigger;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public enum RigidbodyConstraints { None = 0, FreezePosition = 14 }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 angularVelocity;
        public bool useGravity = true;
        public RigidbodyConstraints constraints;

        /// <summary>
        /// AddForce ignores its force in this stub, unlike Unity, where the force changes the
        /// body's velocity in the following physics steps.
        /// </summary>
        public void AddForce(Vector3 force) { }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
        {
            return Raycast(origin, direction, out hitInfo, float.PositiveInfinity);
        }

        /// <summary>Hits the nearest collider box on the ray within maxDistance.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in Colliders())
            {
                Vector3 min = c.transform.position - c.size / 2, max = c.transform.position + c.size / 2;
                // With near starting at 0, a ray from inside a box hits that box here, unlike
                // Unity, whose raycasts miss a collider that contains the origin.
                float near = 0, far = float.PositiveInfinity;
                if (Slab(origin.x, d.x, min.x, max.x, ref near, ref far) && Slab(origin.y, d.y, min.y, max.y, ref near, ref far)
                    && Slab(origin.z, d.z, min.z, max.z, ref near, ref far) && near <= best)
                {
                    best = near;
                    hitInfo.collider = c;
                }
            }
            return hitInfo.collider != null;
        }

        static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
        {
            if (Math.Abs(d) < 1e-9) return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }

        static List<Collider> Colliders()
        {
            List<Collider> found = new List<Collider>();
            foreach (GameObject go in Engine.objects)
                found.AddRange(go.GetComponents<Collider>());
            return found;
        }

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) / 2;
            return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
        }

        /// <summary>Each frame: OnTriggerStay for overlapping boxes of which one is a trigger,
        /// OnTriggerExit when they part, OnCollisionEnter when two solid boxes start to touch.</summary>
        internal static void Step()
        {
            List<Collider> all = Colliders();
            HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    Collider a = all[i], b = all[j];
                    if (!Overlap(a, b)) continue;
                    Tuple<Collider, Collider> pair = Tuple.Create(a, b);
                    now.Add(pair);
                    // No Rigidbody is required for these messages here, unlike Unity, which sends
                    // trigger and collision messages only if one of the two objects has a
                    // Rigidbody.
                    if (a.isTrigger || b.isTrigger)
                    {
                        Engine.SendToObject(a.gameObject, "OnTriggerStay", b);
                        Engine.SendToObject(b.gameObject, "OnTriggerStay", a);
                    }
                    else if (!touching.Contains(pair))
                    {
                        Engine.SendToObject(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject });
                        Engine.SendToObject(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject });
                    }
                }
            foreach (Tuple<Collider, Collider> pair in touching)
                if (!now.Contains(pair) && !pair.Item1.Gone && !pair.Item2.Gone && (pair.Item1.isTrigger || pair.Item2.isTrigger))
                {
                    Engine.SendToObject(pair.Item1.gameObject, "OnTriggerExit", pair.Item2);
                    Engine.SendToObject(pair.Item2.gameObject, "OnTriggerExit", pair.Item1);
                }
            touching = now;
        }

        internal static void Reset()
        {
            gravity = new Vector3(0, -9.81f, 0);
            touching.Clear();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 800 by 480 here, unlike Unity, which reports the size of the
        /// actual window or display.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 480; } }
    }

    public class Camera : Behaviour
    {
        /// <summary>Every camera looks along +z.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray(transform.position, new Vector3(position.x - Screen.width / 2f, position.y - Screen.height / 2f, Screen.height));
        }
    }

    /// <summary>The pointer and the one button, Fire1, as the host set them for the frame.</summary>
    public static class Input
    {
        static bool held, down, up;
        static Vector3 pointer;

        public static Vector3 mousePosition { get { return pointer; } }

        /// <summary>
        /// A button name other than Fire1 gives false in this stub, unlike Unity, which throws an
        /// ArgumentException for a button not set up in the input settings.
        /// </summary>
        public static bool GetButton(string buttonName) { return buttonName == "Fire1" && held; }
        public static bool GetButtonDown(string buttonName) { return buttonName == "Fire1" && down; }
        public static bool GetButtonUp(string buttonName) { return buttonName == "Fire1" && up; }

        internal static void Next(Vector3 position, bool fire1)
        {
            down = fire1 && !held;
            up = !fire1 && held;
            held = fire1;
            pointer = position;
        }
    }
}
