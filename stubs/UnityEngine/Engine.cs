// Stand-in for Unity's player loop, Time, Input, PlayerPrefs, Debug, Application and SceneManager.
// A small frame loop that the start drives with Engine.Step; not the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>Every object of the scene, in the order it was made.</summary>
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>Builds the scene again after SceneManager.LoadScene; the start sets it.</summary>
        public static Action buildScene;

        internal static readonly List<Object> destroyed = new List<Object>();
        internal static bool reload;
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static int frame;

        internal class Coroutine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        /// <summary>Empties the scene: its objects, pending destroys and coroutines.</summary>
        public static void Clear()
        {
            objects.Clear();
            destroyed.Clear();
            coroutines.Clear();
            Physics2D.contacts.Clear();
            reload = false;
        }

        /// <summary>
        /// Runs one frame of the given length: Start of new behaviours, physics (skipped while
        /// time stands still), Update, coroutines, LateUpdate, then destroys and scene reloads.
        /// </summary>
        public static void Step(float seconds)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.now += Time.deltaTime;
            foreach (var b in Running().Where(b => !b.started).ToList())
            {
                b.started = true;
                Call(b, "Start");
            }
            if (Time.deltaTime > 0) Physics2D.Step(Time.deltaTime);
            foreach (var b in Running().Where(b => b.started).ToList()) Call(b, "Update");
            foreach (var c in coroutines.ToList())
            {
                if (!c.owner.gameObject.activeInHierarchy || !objects.Contains(c.owner.gameObject)) coroutines.Remove(c);
                else if (c.frame < frame && Time.now >= c.until - 1e-6) { coroutines.Remove(c); Resume(c); }
            }
            foreach (var b in Running().Where(b => b.started).ToList()) Call(b, "LateUpdate");
            foreach (var o in destroyed)
            {
                if (o is GameObject g) objects.Remove(g);
                else if (o is Component c) c.gameObject.components.Remove(c);
            }
            destroyed.Clear();
            Input.EndFrame();
            if (reload)
            {
                Clear();
                buildScene();
            }
        }

        static IEnumerable<MonoBehaviour> Running() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled);

        /// <summary>Calls a message method by name on a behaviour, if its class has one.</summary>
        internal static void Call(MonoBehaviour b, string method, params object[] args)
        {
            var m = b.GetType().GetMethod(method, Any);
            if (m != null && m.GetParameters().Length == args.Length) m.Invoke(b, args);
        }

        internal static void Resume(Coroutine c)
        {
            if (!c.body.MoveNext()) return;
            c.frame = frame;
            c.until = Time.now + (c.body.Current is WaitForSeconds w ? w.seconds : 0);
            coroutines.Add(c);
        }
    }

    public static class Time
    {
        /// <summary>The frame's step times timeScale: 0 while time stands still.</summary>
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1;
        internal static double now;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum KeyCode { A, S, W }
    public enum TouchPhase { Began, Ended }

    public struct Touch
    {
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>Keys held in this frame; the start sets them before a frame.</summary>
        public static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> before = new HashSet<KeyCode>();

        /// <summary>Touches of this frame; the start sets them before a frame.</summary>
        public static Touch[] touches = new Touch[0];

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);

        internal static void EndFrame()
        {
            before.Clear();
            before.UnionWith(held);
        }
    }

    /// <summary>Stored values, kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        /// <summary>Set by Quit; the start ends when it sees it.</summary>
        public static bool quitting;
        public static void Quit() => quitting = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene();

        /// <summary>At the end of the frame every object goes and Engine.buildScene builds the scene again.</summary>
        public static void LoadScene(int buildIndex) => Engine.reload = true;
    }
}
