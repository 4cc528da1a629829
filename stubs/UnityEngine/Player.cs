// Stand-in for the Unity player's loop (not a Unity member): the host registers how each scene is built, passes
// input, steps frames and reads what the last frame drew. Scene loads and Destroy take effect at the end of a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        static readonly Dictionary<string, Func<GameObject[]>> scenes = new Dictionary<string, Func<GameObject[]>>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static readonly List<string> screen = new List<string>();
        public static string click, typed;
        public static bool back, backDown, quit;
        public static Touch[] touches = new Touch[0];
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static string sceneToLoad;
        static float lastFrame;

        public static void Register(string sceneName, Func<GameObject[]> build)
        {
            scenes[sceneName] = build;
        }

        public static void Frame()
        {
            Time.deltaTime = Time.realtimeSinceStartup - lastFrame;
            lastFrame = Time.realtimeSinceStartup;
            // Unlike Unity's loop, this one never calls OnEnable, FixedUpdate or LateUpdate; only
            // Awake, Start, Update and OnGUI are called.
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Behaviours())
            {
                Call(b, "Update");
            }
            screen.Clear();
            foreach (MonoBehaviour b in Behaviours())
            {
                // Called once per frame after the screen is cleared, so the screen holds one
                // drawing; Unity may call OnGUI several times per frame for layout and repaint
                // events.
                Call(b, "OnGUI");
            }
            click = null;
            typed = null;
            backDown = false;
            touches = new Touch[0];
            objects.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (sceneToLoad != null)
            {
                Load(sceneToLoad);
            }
        }

        internal static void Add(GameObject gameObject)
        {
            objects.Add(gameObject);
            foreach (MonoBehaviour b in gameObject.GetComponentsInChildren<MonoBehaviour>())
            {
                Call(b, "Awake");
            }
        }

        static void Load(string sceneName)
        {
            sceneToLoad = null;
            objects.RemoveAll(o => !o.kept);
            Func<GameObject[]> build;
            if (!scenes.TryGetValue(sceneName, out build))
            {
                Console.WriteLine("Loaded scene " + sceneName + " (no objects: this source has no scripts for it)");
                return;
            }
            Console.WriteLine("Loaded scene " + sceneName);
            foreach (GameObject gameObject in build())
            {
                Add(gameObject);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(o => o.GetComponentsInChildren<MonoBehaviour>()).ToList();
        }

        static void Call(MonoBehaviour b, string message)
        {
            MethodInfo method = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(b, null);
            }
        }
    }
}
