// Stand-in for the Unity player's loop, scene loading, time, input and application calls
// (namespace UnityEngine). Engine is the part that the host drives: it holds the scenes that the host
// registers, the objects of the loaded scene, and runs the frames as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        // Every frame is 1/60 s, so every run repeats.
        public const float frameTime = 1f / 60f;
        // The scene builders by name; Application loads only these.
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static bool quit;
        // Counts the scene loads, a reload of the same scene too.
        public static int loaded;
        internal static string pending;
        internal static KeyCode keyUp;
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
        internal static readonly List<(GameObject, float)> doomed = new List<(GameObject, float)>();
        static readonly List<(Component, IEnumerator)> coroutines = new List<(Component, IEnumerator)>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        // Replaces the scene's objects with the named scene's at once.
        public static void Load(string name)
        {
            objects.Clear();
            coroutines.Clear();
            started.Clear();
            doomed.Clear();
            loads.Clear();
            pending = null;
            scene = name;
            loaded++;
            scenes[name]();
        }

        // The key is released in the next frame: Input.GetKeyUp sees it during that frame only.
        public static void Key(KeyCode key)
        {
            keyUp = key;
        }

        public static void Frame()
        {
            foreach (AsyncOperation op in loads.ToArray())
            {
                if (op.progress < 0.9f)
                {
                    op.progress = Math.Min(0.9f, op.progress + 0.3f);
                }
                else
                {
                    op.progress = 1f;
                    op.isDone = true;
                    pending = op.scene;
                    loads.Remove(op);
                }
            }
            var running = new List<(Component, IEnumerator)>(coroutines);
            var live = new List<Component>();
            foreach (GameObject o in objects)
            {
                live.AddRange(o.components);
            }
            foreach (Component c in live)
            {
                if (Runs(c) && started.Add(c) && Call(c, "Start") is IEnumerator e && e.MoveNext())
                {
                    coroutines.Add((c, e));
                }
            }
            foreach (Component c in live)
            {
                if (Runs(c) && started.Contains(c))
                {
                    Call(c, "Update");
                }
            }
            // A coroutine resumes after Update and ends with its object's deactivation.
            foreach ((Component c, IEnumerator e) in running)
            {
                if (!Runs(c) || !e.MoveNext())
                {
                    coroutines.Remove((c, e));
                }
            }
            for (int i = doomed.Count - 1; i >= 0; i--)
            {
                (GameObject o, float t) = doomed[i];
                doomed[i] = (o, t -= Time.deltaTime);
                if (t <= 0)
                {
                    o.destroyed = true;
                    objects.Remove(o);
                    doomed.RemoveAt(i);
                }
            }
            keyUp = KeyCode.None;
            if (pending != null)
            {
                Load(pending);
            }
        }

        static bool Runs(Component c)
        {
            return c.gameObject.activeSelf && !c.gameObject.destroyed;
        }

        // Calls a message such as Start or Update if the component has it; an exception is printed
        // and the frame goes on, as in Unity.
        internal static object Call(Component c, string message)
        {
            if (!methods.TryGetValue((c.GetType(), message), out MethodInfo m))
            {
                m = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
                methods[(c.GetType(), message)] = m;
            }
            try
            {
                return m?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.GetType().Name + " in " + c.GetType().Name + "." + message + ": " + ex.Message);
                return null;
            }
        }

        internal static bool Has(string name)
        {
            if (name != null && scenes.ContainsKey(name))
            {
                return true;
            }
            Console.WriteLine("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            return false;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get { return Engine.frameTime * timeScale; } }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key)
        {
            return Engine.keyUp == key;
        }
    }

    public class AsyncOperation
    {
        internal string scene;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
    }

    public static class Application
    {
        public static string loadedLevelName { get { return Engine.scene; } }

        // The scene switches at the end of the frame.
        public static void LoadLevel(string name)
        {
            if (Engine.Has(name))
            {
                Engine.pending = name;
            }
        }

        // The progress rises over a few frames, then the scene switches.
        public static AsyncOperation LoadLevelAsync(string name)
        {
            AsyncOperation op = new AsyncOperation();
            op.scene = name;
            if (Engine.Has(name))
            {
                Engine.loads.Add(op);
            }
            return op;
        }

        public static void Quit()
        {
            Engine.quit = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }
}
