// Stand-in for the Unity engine, which can't be had here: the frame loop, scene loads, coroutines,
// input, time and a line for each thing a player would see or hear. Only what src/ and host/ use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Does the engine's part: holds the loaded objects, runs frames of 1/60 s, and builds a scene
    /// by name through the host's builder.
    /// </summary>
    public static class Engine
    {
        public static Action<string> Output = Console.WriteLine;
        public static double time;
        public static bool quit;
        internal static List<GameObject> scene = new List<GameObject>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        static List<GameObject> toDestroy = new List<GameObject>();
        static Action<string> build;
        static string sceneToLoad;
        static bool loading;
        static int frame;

        /// <summary>Forgets every object and builds the first scene at time 0.</summary>
        public static void Start(Action<string> builder, string firstScene)
        {
            scene.Clear();
            coroutines.Clear();
            toDestroy.Clear();
            Physics.touching.Clear();
            frame = 0;
            time = 0;
            quit = false;
            Input.mouse = Input.lastMouse = false;
            build = builder;
            Load(firstScene);
            LoadPending();
        }

        /// <summary>Prints a line with the game time; nothing while a scene is being built.</summary>
        public static void Log(FormattableString line)
        {
            if (!loading) Output(FormattableString.Invariant($"{time:0.00} ") + FormattableString.Invariant(line));
        }

        public static void Mouse(bool held) => Input.mouse = held;

        public static void Key(KeyCode key) => Input.key = key;

        /// <summary>Takes an object out of the scene, to be copied by Instantiate.</summary>
        public static GameObject Prefab(GameObject g)
        {
            scene.Remove(g);
            return g;
        }

        public static bool Alive(GameObject g) => scene.Contains(g);

        /// <summary>
        /// Start once before an object's first Update, Update on each active behaviour, the
        /// coroutines that are due, contacts, then destroys and scene loads at the frame's end.
        /// </summary>
        public static void Frame()
        {
            var behaviours = scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours)
            {
                if (!b.started && Runs(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            }
            foreach (var b in behaviours)
            {
                if (b.started && Runs(b)) Call(b, "Update");
            }
            foreach (var c in coroutines.ToList())
            {
                if (time >= c.wake - 1e-6 && coroutines.Contains(c)) Step(c);
            }
            Physics.Contacts();
            foreach (var g in toDestroy.Distinct().ToList())
            {
                if (Remove(g)) Log($"gone {g.name}");
            }
            toDestroy.Clear();
            LoadPending();
            Input.lastMouse = Input.mouse;
            Input.key = null;
            time = ++frame / 60.0;
        }

        static bool Runs(MonoBehaviour b) => b.enabled && b.gameObject.activeSelf;

        internal static object Call(MonoBehaviour b, string method, params object[] args)
        {
            return b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        /// <summary>Runs the routine to its first yield at once; only one started by name has a name.</summary>
        internal static Coroutine Run(Component owner, IEnumerator routine, string method = null)
        {
            var c = new Coroutine { owner = owner, routine = routine, method = method };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        internal static void Stop(Component owner, string method) => coroutines.RemoveAll(c => c.owner == owner && c.method == method);

        static void Step(Coroutine c)
        {
            if (!c.routine.MoveNext()) coroutines.Remove(c);
            else c.wake = time + (c.routine.Current is WaitForSeconds w ? w.seconds : 1e-3);
        }

        internal static void Destroy(GameObject g) => toDestroy.Add(g);

        static bool Remove(GameObject g)
        {
            coroutines.RemoveAll(c => c.owner.gameObject == g);
            return scene.Remove(g);
        }

        internal static void Load(string name) => sceneToLoad = name;

        static void LoadPending()
        {
            if (sceneToLoad == null) return;
            var name = sceneToLoad;
            sceneToLoad = null;
            foreach (var g in scene.Where(g => !g.keep).ToList()) Remove(g);
            Log($"scene {name}");
            loading = true;
            build(name);
            loading = false;
        }
    }

    public class Coroutine
    {
        internal Component owner;
        internal IEnumerator routine;
        internal string method;
        internal double wake;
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
        public static float deltaTime => 1 / 60f;
    }

    public enum KeyCode { Escape }

    /// <summary>A press or release answers true only in the frame it happens.</summary>
    public static class Input
    {
        internal static bool mouse, lastMouse;
        internal static KeyCode? key;

        public static bool GetMouseButtonDown(int button) => button == 0 && mouse && !lastMouse;

        public static bool GetMouseButtonUp(int button) => button == 0 && !mouse && lastMouse;

        public static bool GetKeyDown(KeyCode k) => key == k;
    }

    public enum RuntimePlatform { LinuxPlayer, WebGLPlayer }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static bool isEditor => false;
        public static bool isPlaying => true;

        public static void OpenURL(string url) => Engine.Log($"open {url}");

        public static void Quit()
        {
            Engine.Log($"quit");
            Engine.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log($"log {message}");
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>The named scene loads at the end of the frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Load(sceneName);

        public static void LoadSceneAsync(string sceneName) => Engine.Load(sceneName);
    }
}
