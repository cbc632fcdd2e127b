// Stand-in for the Unity engine's scene objects, components and maths (namespace UnityEngine), with
// only the members that the scripts, the host and the tests call. No parenting: local and world
// values are the same. Rotations are real quaternions; Euler angles apply z, then x, then y, and read
// back in 0..360, as in Unity.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed;
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            active = value;
            // Deactivating sends no OnDisable in this stub, unlike Unity; only activation sends a
            // message.
            if (value)
            {
                foreach (Component c in components.ToArray())
                {
                    Engine.Call(c, "OnEnable");
                }
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            // No Awake is sent in this stub, unlike Unity, which calls Awake and then OnEnable on
            // a component added to an active object.
            if (active)
            {
                Engine.Call(c, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : Component
        {
            return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string name { get { return gameObject.name; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        // Removes the object after t seconds of game time.
        public static void Destroy(GameObject obj, float t)
        {
            Engine.doomed.Add((obj, t));
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public enum Space { World, Self }

    public class Transform : Component
    {
        N.Quaternion rotation = N.Quaternion.Identity;

        public Vector3 position { get; set; }
        public Vector3 localPosition { get { return position; } set { position = value; } }
        public Quaternion localRotation { get { return new Quaternion(rotation); } set { rotation = value.q; } }
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
        public Vector3 up { get { return new Vector3(N.Vector3.Transform(N.Vector3.UnitY, rotation)); } }

        public Vector3 eulerAngles
        {
            get
            {
                N.Vector3 f = N.Vector3.Transform(N.Vector3.UnitZ, rotation);
                N.Vector3 r = N.Vector3.Transform(N.Vector3.UnitX, rotation);
                N.Vector3 u = N.Vector3.Transform(N.Vector3.UnitY, rotation);
                double x = Math.Asin(Math.Clamp(-f.Y, -1f, 1f));
                if (Math.Abs(f.Y) > 0.99999f)
                {
                    return new Vector3(Deg(x), Deg(Math.Atan2(-r.Z, r.X)), 0);
                }
                return new Vector3(Deg(x), Deg(Math.Atan2(f.X, f.Z)), Deg(Math.Atan2(r.Y, u.Y)));
            }
            set { rotation = Quaternion.Euler(value.x, value.y, value.z).q; }
        }

        static float Deg(double radians)
        {
            float d = (float)((radians * 180 / Math.PI % 360 + 360) % 360);
            return d == 360f ? 0f : d;
        }

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            N.Quaternion r = Quaternion.Euler(eulers.x, eulers.y, eulers.z).q;
            rotation = N.Quaternion.Normalize(relativeTo == Space.Self ? rotation * r : r * rotation);
        }

        public void LookAt(Transform target)
        {
            LookAt(target.position);
        }

        // Turns the forward axis toward the point, keeping world up (no roll).
        public void LookAt(Vector3 worldPosition)
        {
            N.Vector3 d = worldPosition.v - position.v;
            if (d.Length() == 0)
            {
                return;
            }
            d = N.Vector3.Normalize(d);
            eulerAngles = new Vector3(Deg(Math.Asin(-d.Y)), Deg(Math.Atan2(d.X, d.Z)), 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z)
        {
        }

        internal N.Vector3 v { get { return new N.Vector3(x, y, z); } }

        public static Vector3 up { get { return new Vector3(0, 1, 0); } }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.v * d);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            return new Vector3(N.Vector3.Lerp(a.v, b.v, Mathf.Clamp01(t)));
        }
    }

    public struct Quaternion
    {
        internal N.Quaternion q;

        internal Quaternion(N.Quaternion q)
        {
            this.q = q;
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            const float r = (float)(Math.PI / 180);
            return new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * r, x * r, z * r));
        }
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t)
        {
            return a + (b - a) * Clamp01(t);
        }

        internal static float Clamp01(float t)
        {
            return Math.Clamp(t, 0f, 1f);
        }
    }

    public static class Random
    {
        /// <summary>
        /// The fixed seed repeats the same numbers every run, unlike Unity, which seeds its
        /// generator differently at each start.
        /// </summary>
        static readonly System.Random random = new System.Random(1);

        // max is excluded.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class AnimationClip
    {
    }
}
