// Stand-in for the game engine's (UnityEngine's) runtime: the scene, the frame loop with its messages,
// Invoke timers and coroutines, time, screen, log, level loading and Resources. Engine is this
// stand-in's own handle for the host and the tests: one Frame call steps one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Timer { public MonoBehaviour Owner; public string Method; public float At; }
        internal class Routine { public MonoBehaviour Owner; public IEnumerator Steps; public float WakeAt; }

        internal static readonly List<GameObject> msObjects = new List<GameObject>();
        internal static readonly List<Timer> msInvokes = new List<Timer>();
        internal static readonly List<Routine> msRoutines = new List<Routine>();

        /// <summary>Every line logged through Debug since the last Reset.</summary>
        public static readonly List<string> Log = new List<string>();

        /// <summary>Components of the type on the objects that are active in the scene.</summary>
        internal static IEnumerable<T> Live<T>()
        {
            return msObjects.ToArray().Where(go => go.activeInHierarchy).SelectMany(go => go.GetComponents<T>());
        }

        static bool IsLive(Component c) { return !c.mDestroyed && c.gameObject.activeInHierarchy; }

        /// <summary>One frame: Start where due, Update, Invoke timers, coroutines, then animations, particles, sound and tweens.</summary>
        public static void Frame(float deltaTime = 1f / 30f)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            MonoBehaviour[] behaviours = Live<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour b in behaviours)
                if (!b.mStarted && IsLive(b))
                {
                    b.mStarted = true;
                    b.Message("Start");
                }
            foreach (MonoBehaviour b in behaviours)
                if (IsLive(b))
                    b.Message("Update");
            foreach (Timer t in msInvokes.ToArray())
                if (t.At <= Time.time && msInvokes.Remove(t) && !t.Owner.mDestroyed)
                    t.Owner.Message(t.Method);
            foreach (Routine r in msRoutines.ToArray())
                if (r.WakeAt <= Time.time && msRoutines.Remove(r))
                    Resume(r);
            foreach (Component c in Live<Component>().ToArray())
                c.Step(deltaTime);
            Holoville.HOTween.HOTween.Step(deltaTime);
        }

        internal static void Resume(Routine r)
        {
            if (r.Owner.mDestroyed || !r.Steps.MoveNext())
                return;
            WaitForSeconds wait = r.Steps.Current as WaitForSeconds;
            r.WakeAt = Time.time + (wait != null ? wait.mSeconds : 0f);
            msRoutines.Add(r);
        }

        /// <summary>Sends the message, with its argument, to every behaviour in the scene, as the engine does with OnApplicationPause.</summary>
        public static void Broadcast(string message, object value)
        {
            foreach (MonoBehaviour b in Live<MonoBehaviour>().ToArray())
                b.Message(message, value);
        }

        /// <summary>An empty scene at time zero, with the SDK stand-in's answers back to their defaults.</summary>
        public static void Reset()
        {
            foreach (GameObject go in msObjects.ToArray())
                Object.Destroy(go);
            msInvokes.Clear();
            msRoutines.Clear();
            Log.Clear();
            Time.time = 0f;
            Application.loadedLevelName = string.Empty;
            Holoville.HOTween.HOTween.Clear();
            WJUtils.Reset();
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get { return 960; } }
        public static int height { get { return 640; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
            Engine.Log.Add(message.ToString());
        }

        public static void LogWarning(object message) { Log("Warning: " + message); }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = string.Empty;

        /// <summary>Unloads every object not kept with DontDestroyOnLoad. The level's own scene is not part of this project.</summary>
        public static void LoadLevel(string name)
        {
            foreach (GameObject go in Engine.msObjects.ToArray())
                if (go.transform.parent == null && !go.mKeepOnLoad)
                    Object.Destroy(go);
            loadedLevelName = name;
            Debug.Log("Application.LoadLevel " + name);
        }
    }

    /// <summary>
    /// Loads from the Resources folder beside the program. The file's ending says what asset it makes:
    /// .prefab a game object, .anim an animation clip, .asset a ScriptableObject of the asked type with
    /// the "Field: value" lines of the file, any other a sound. A blank placeholder is an empty file.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> msLoaded = new Dictionary<string, Object>();

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*") : new string[0];
            if (files.Length == 0)
                return null;
            Object asset;
            if (!msLoaded.TryGetValue(files[0], out asset))
                msLoaded[files[0]] = asset = Make(files[0], systemTypeInstance);
            return systemTypeInstance.IsInstanceOfType(asset) ? asset : null;
        }

        static Object Make(string file, Type type)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            switch (Path.GetExtension(file))
            {
                case ".prefab": return new GameObject(name, true);
                case ".anim": return new AnimationClip { name = name };
                case ".asset":
                    ScriptableObject asset = ScriptableObject.CreateInstance(type);
                    asset.name = name;
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] pair = line.Split(':', 2);
                        FieldInfo f = pair.Length == 2 ? type.GetField(pair[0].Trim()) : null;
                        if (f != null)
                            f.SetValue(asset, f.FieldType.IsEnum ? Enum.Parse(f.FieldType, pair[1].Trim())
                                : Convert.ChangeType(pair[1].Trim(), f.FieldType, CultureInfo.InvariantCulture));
                    }
                    return asset;
                default: return new AudioClip { name = name };
            }
        }
    }
}
