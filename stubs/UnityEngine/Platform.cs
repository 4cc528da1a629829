// Stand-in for Unity's engine services (Screen, Time, Random, Input, Application, Debug, Resources, JsonUtility,
// SceneManager): not Unity's code, only the members WordE's scripts call. The device is a 1080 x 1920 Android phone.
using System;
using System.Diagnostics;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Screen
    {
        public static readonly int width = 1080, height = 1920;
    }

    public static class Time
    {
        static readonly DateTime start = Process.GetCurrentProcess().StartTime;

        public static float realtimeSinceStartup
        {
            get { return (float)(DateTime.Now - start).TotalSeconds; }
        }

        public static float deltaTime { get; internal set; }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            // Never returns max, because NextDouble stays below 1; Unity's float Range can return
            // max.
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class Input
    {
        public static int touchCount
        {
            get { return Player.touches.Length; }
        }

        public static Touch[] touches
        {
            get { return Player.touches; }
        }

        public static bool GetKey(KeyCode key)
        {
            // Only Escape is known, read from the host's back flags; Unity reports real keys, but
            // here any other key is false.
            return key == KeyCode.Escape && Player.back;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return key == KeyCode.Escape && Player.backDown;
        }
    }

    public static class TouchScreenKeyboard
    {
        public static bool hideInput;
    }

    public static class Application
    {
        static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WordE");

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        public static NetworkReachability internetReachability
        {
            get { return NetworkReachability.ReachableViaLocalAreaNetwork; }
        }

        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(dataPath).FullName; }
            // Unity's persistentDataPath has no setter; here the tests set it, and each read
            // creates the folder.
            set { dataPath = value; }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Player.quit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            // A missing file throws here, where Unity's Load returns null; only .txt text is
            // loaded, as a TextAsset.
            return new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt"))) as T;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Player.sceneToLoad = sceneName;
        }
    }
}
