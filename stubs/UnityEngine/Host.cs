// Stand-in for the Unity player's own loop: the host program's side of the engine stand-in.
// It keeps the live scene, registers the build settings, runs frames (Awake, Start, Update,
// coroutines), loads scenes (OnDestroy for the scene left) and sends the application's pause and
// quit messages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Host
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<MonoBehaviour> fresh = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> started = new List<MonoBehaviour>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
        static int pendingScene = -1;
        static AsyncOperation loading;
        internal static Scene active;
        internal static int frameCount;
        /// <summary>The loop's clock: each frame moves it on by 1/60 s.</summary>
        internal static double clock => frameCount / 60.0;
        /// <summary>What the scripts threw; Unity logs it and goes on, and so does this loop.</summary>
        public static readonly List<Exception> errors = new List<Exception>();

        class Routine
        {
            public IEnumerator body;
            public int frame;
            public double since;
        }

        /// <summary>The live objects of the scene, in the order they were created.</summary>
        public static IEnumerable<GameObject> Objects => objects;

        /// <summary>One entry of the build settings.</summary>
        public static void AddScene(int index, string name, Action build) => scenes[index] = (name, build);

        /// <summary>Back to nothing: no scene, no build settings, an empty clock, prefs in memory and empty.</summary>
        public static void Reset()
        {
            Drop();
            scenes.Clear();
            errors.Clear();
            frameCount = 0;
            pendingScene = -1;
            loading = null;
            active = default;
            Application.hasQuit = false;
            Social.Active = null;
            PlayerPrefs.UseFile(null);
        }

        /// <summary>Loads a scene at the start of the next frame.</summary>
        public static void Load(int index) => pendingScene = index;

        internal static int IndexOf(string name) => scenes.First(s => s.Value.name == name).Key;

        internal static AsyncOperation LoadAsync(int index) => loading = new AsyncOperation { sceneIndex = index };

        static void Drop()
        {
            objects.Clear();
            fresh.Clear();
            started.Clear();
            routines.Clear();
        }

        static void Swap(int index)
        {
            foreach (var b in started.ToArray()) Call(b, "OnDestroy");
            Drop();
            active = new Scene { buildIndex = index, name = scenes[index].name };
            scenes[index].build();
        }

        internal static void Added(MonoBehaviour behaviour) => fresh.Add(behaviour);

        /// <summary>One frame, with the touches the screen has in it.</summary>
        public static void Frame(params Touch[] touches)
        {
            frameCount++;
            Input.touches = touches;
            if (loading != null)
            {
                var op = loading;
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else
                {
                    loading = null;
                    Swap(op.sceneIndex);
                    op.isDone = true;
                }
            }
            if (pendingScene >= 0)
            {
                int index = pendingScene;
                pendingScene = -1;
                Swap(index);
            }
            List<MonoBehaviour> batch;
            while ((batch = fresh.FindAll(b => b.gameObject.activeInHierarchy)).Count > 0)
            {
                fresh.RemoveAll(batch.Contains);
                foreach (var b in batch) Call(b, "Awake");
                foreach (var b in batch)
                {
                    Call(b, "Start");
                    started.Add(b);
                }
            }
            foreach (var b in started.ToArray())
                if (b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (var r in routines.ToArray())
            {
                var wait = r.body.Current as WaitForSecondsRealtime;
                if (r.frame < frameCount && (wait == null || clock + 1e-9 >= r.since + wait.waitTime)) Step(r);
            }
            Input.touches = new Touch[0];
        }

        /// <summary>The app goes to the background.</summary>
        public static void Pause() => Send("OnApplicationPause", true);

        internal static void Send(string message, params object[] args)
        {
            foreach (var b in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray()) Call(b, message, args);
        }

        static void Call(MonoBehaviour b, string name, params object[] args)
        {
            var method = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null) Safely(() => method.Invoke(b, args));
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) => Step(new Routine { body = body });

        static void Step(Routine r)
        {
            bool more = false;
            Safely(() => more = r.body.MoveNext());
            routines.Remove(r);
            if (!more) return;
            r.frame = frameCount;
            r.since = clock;
            routines.Add(r);
        }

        /// <summary>Runs a piece of the game as the player does: what it throws is logged, and the loop goes on.</summary>
        public static void Safely(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
                errors.Add(e);
                Console.WriteLine(e);
            }
        }
    }
}
