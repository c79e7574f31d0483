// Stand-in for the Unity engine (not Unity's code): the player loop, and what the example needs
// beyond Unity's API to play Unity's part (add the scenes, run frames).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// One frame is this much real time; scaled by Time.timeScale for the scripts.
        /// </summary>
        public const float frameTime = 1f / 60f;

        /// <summary>
        /// Every object of the scene and those kept across loads, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<string> sceneNames = new List<string>();
        static readonly List<Action> sceneBuilders = new List<Action>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        internal static int pendingLoad = -1;
        static bool building;
        static int frameCount;
        static double clock;

        /// <summary>
        /// Set by Application.Quit.
        /// </summary>
        public static bool quit;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
            public int frame;
        }

        /// <summary>
        /// Adds a scene; its build index is its order.
        /// </summary>
        public static void AddScene(string name, Action build)
        {
            sceneNames.Add(name);
            sceneBuilders.Add(build);
        }

        internal static string SceneName(int index)
        {
            return index >= 0 && index < sceneNames.Count ? sceneNames[index] : "";
        }

        internal static int SceneIndex(string name)
        {
            return sceneNames.IndexOf(name);
        }

        /// <summary>
        /// Drops every object, scene and saved state, for a new start.
        /// </summary>
        public static void Reset()
        {
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
            sceneNames.Clear();
            sceneBuilders.Clear();
            pendingLoad = -1;
            quit = false;
            Time.timeScale = 1;
            AudioListener.pause = false;
            PlayerPrefs.DeleteAll();
        }

        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / frameTime); frames > 0; frames--)
                Frame();
        }

        public static void Frame()
        {
            frameCount++;
            // Each frame advances by the fixed frameTime, so deltaTime is always 1/60 times
            // timeScale. In Unity it is the measured length of the last frame, scaled the same
            // way.
            Time.deltaTime = frameTime * Time.timeScale;
            clock += Time.deltaTime;
            // Start runs before the first Update, also on what another Start activates.
            for (bool again = true; again; )
            {
                again = false;
                foreach (MonoBehaviour behaviour in behaviours.ToArray())
                    if (behaviour.awoken && !behaviour.started && Live(behaviour))
                    {
                        behaviour.started = true;
                        Call(behaviour, "Start");
                        again = true;
                    }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                if (behaviour.started && Live(behaviour))
                    Call(behaviour, "Update");
            foreach (Routine routine in routines.ToArray())
                if (routines.Contains(routine) && routine.frame < frameCount && clock >= routine.resumeAt - 1e-9)
                    Step(routine);
            if (pendingLoad >= 0)
                Load();
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static void Load()
        {
            int index = pendingLoad;
            pendingLoad = -1;
            objects.RemoveAll(gameObject => !Kept(gameObject));
            behaviours.RemoveAll(behaviour => !Kept(behaviour.gameObject));
            routines.RemoveAll(routine => !Kept(routine.owner.gameObject));
            Application.loadedLevel = index;
            building = true;
            try
            {
                sceneBuilders[index]();
            }
            finally
            {
                building = false;
            }
            Wake();
        }

        static bool Kept(GameObject gameObject)
        {
            Transform parent = gameObject.transform.parent;
            return gameObject.kept || (parent != null && Kept(parent.gameObject));
        }

        /// <summary>
        /// Awake on every script of an active object that has not had it yet.
        /// </summary>
        internal static void Wake()
        {
            if (building)
                return;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake");
                }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            if (body == null)
                return null;
            Routine routine = new Routine { owner = owner, body = body };
            routines.Add(routine);
            Step(routine);
            return new Coroutine();
        }

        internal static void StopCoroutines(MonoBehaviour owner)
        {
            routines.RemoveAll(routine => routine.owner == owner);
        }

        static void Step(Routine routine)
        {
            bool more;
            try
            {
                more = routine.body.MoveNext();
            }
            catch (Exception e)
            {
                Report(e);
                more = false;
            }
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.resumeAt = clock + (wait != null ? wait.seconds : 0);
            routine.frame = frameCount;
        }

        /// <summary>
        /// Calls a method found by name and argument count, of any access, as Unity does for its
        /// messages. An exception is printed, and the caller goes on.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            Type type = target.GetType();
            string key = type.FullName + "." + method + "/" + args.Length;
            MethodInfo info;
            if (!methods.TryGetValue(key, out info))
            {
                for (; type != null && info == null; type = type.BaseType)
                    foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (candidate.Name == method && candidate.GetParameters().Length == args.Length)
                            info = candidate;
                methods[key] = info;
            }
            if (info == null)
                return null;
            try
            {
                return info.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException);
                return null;
            }
        }

        static void Report(Exception e)
        {
            Console.WriteLine(e);
        }
    }

    public sealed class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;

        /// <summary>
        /// The frame step times timeScale, set at the start of each frame.
        /// </summary>
        public static float deltaTime;
    }

    public static class Application
    {
        public static int loadedLevel;

        public static string loadedLevelName
        {
            get { return Engine.SceneName(loadedLevel); }
        }

        /// <summary>
        /// The load takes effect at the end of the frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Engine.pendingLoad = index;
        }

        public static void LoadLevel(string name)
        {
            if (Engine.SceneIndex(name) < 0)
                Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in the build.");
            else
                LoadLevel(Engine.SceneIndex(name));
        }

        public static void OpenURL(string url)
        {
            // Only prints the address, whereas Unity opens it in the system's browser.
            Debug.Log("open URL: " + url);
        }

        public static void Quit()
        {
            // Only raises the flag that ends Example.Main's input loop, and frames can still run
            // after it. Unity closes the running player instead.
            Engine.quit = true;
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
