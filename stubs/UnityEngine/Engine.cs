// Stand-in for the Unity engine: time, input, scenes and the frame loop. Engine is the host's side,
// which the example and the tests drive; the rest is what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Time.time and Time.timeSinceLevelLoad are plain writable fields here, which Engine sets
        /// as frames pass and which Open resets, whereas in Unity both are read-only properties
        /// kept by the engine.
        /// </summary>
        public static float time, timeSinceLevelLoad, timeScale = 1, fixedDeltaTime = 0.02f;
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Application
    {
        /// <summary>
        /// Quit here only prints a line and sets Engine.quit, which makes Play stop running frames;
        /// the game's objects and scene stay as they are. In Unity, Application.Quit closes the
        /// running player.
        /// </summary>
        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            Engine.quit = true;
        }
    }

    public static class Engine
    {
        public const float frame = 0.02f;
        public static string[] buildScenes;
        public static Action<string> buildScene;
        public static bool quit;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static float unstepped;

        // The open scene's active objects.
        public static IEnumerable<GameObject> Objects => objects.Where(g => g.active);

        // Takes an object out of the scene, as a prefab that Instantiate copies.
        public static GameObject Prefab(GameObject g)
        {
            objects.Remove(g);
            return g;
        }

        // Starts the game over at a scene of the build: nothing of the last one is kept.
        public static void Open(int index)
        {
            objects.ForEach(g => g.destroyed = true);
            objects.Clear();
            Input.held.Clear();
            Time.time = unstepped = 0;
            Time.timeScale = 1;
            quit = false;
            Load(buildScenes[index]);
        }

        public static void Press(KeyCode key)
        {
            Input.held.Add(key);
            Input.down.Add(key);
        }

        public static void Release(KeyCode key) => Input.held.Remove(key);

        public static void Play(float seconds)
        {
            for (int n = (int)Math.Round(seconds / frame); n > 0 && !quit; n--) Frame();
        }

        static void Frame()
        {
            float dt = frame * Time.timeScale;
            Time.time += dt;
            Time.timeSinceLevelLoad += dt;
            for (unstepped += dt; dt > 0 && unstepped > Time.fixedDeltaTime * 0.999f; unstepped -= Time.fixedDeltaTime)
            {
                Send("FixedUpdate");
                Physics();
            }
            Send("Update");
            Send("OnGUI");
            Input.down.Clear();
            foreach (var g in objects.Where(g => g.doomed).ToList()) Remove(g);
            if (SceneManager.next != null) Load(SceneManager.next);
        }

        static bool Runs(Behaviour b) => b.enabled && b.gameObject.active && !b.gameObject.destroyed;

        // Start runs once, before a behaviour's first message.
        static void Send(string message)
        {
            foreach (var b in objects.SelectMany(g => g.components).OfType<Behaviour>().ToList())
            {
                if (Runs(b) && !b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
                if (Runs(b)) Call(b, message);
            }
        }

        static void Call(Behaviour b, string message, params object[] args) =>
            b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args);

        static void Physics()
        {
            var live = objects.Where(g => g.active && !g.doomed).ToList();
            live.ForEach(g => g.GetComponent<Rigidbody2D>()?.Step());
            var colliders = live.SelectMany(g => g.components).OfType<BoxCollider2D>().Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
            foreach (var (a, b) in now.Except(touching)) Trigger("OnTriggerEnter2D", a, b);
            // A pair that went because one side was destroyed, switched off or disabled sends nothing.
            foreach (var (a, b) in touching.Except(now).Where(p => colliders.Contains(p.Item1) && colliders.Contains(p.Item2)))
                Trigger("OnTriggerExit2D", a, b);
            touching = now;
        }

        // Sent to every enabled behaviour of both objects.
        static void Trigger(string message, Collider2D a, Collider2D b)
        {
            foreach (var (to, other) in new[] { (a, b), (b, a) })
                foreach (var x in to.gameObject.components.OfType<Behaviour>().Where(x => x.enabled).ToList()) Call(x, message, other);
        }

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
        }

        // Every object that DontDestroyOnLoad did not keep goes, then the host builds the scene.
        static void Load(string name)
        {
            SceneManager.next = null;
            foreach (var g in objects.Where(g => !g.kept).ToList()) Remove(g);
            Time.timeSinceLevelLoad = 0;
            SceneManager.active = name;
            Console.WriteLine("scene " + name);
            buildScene(name);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        internal static string active, next;

        /// <summary>
        /// The Scene returned carries only the name of the scene Load last opened, whereas Unity's
        /// Scene also has members such as its build index.
        /// </summary>
        public static Scene GetActiveScene() => new Scene { name = active };
        public static void LoadScene(string sceneName) => next = sceneName;
        public static void LoadScene(int sceneBuildIndex) => next = Engine.buildScenes[sceneBuildIndex];
    }
}
