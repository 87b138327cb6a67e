// Stand-in for the Unity engine's runtime services: time, input, screen, platform, quality level,
// log, PlayerPrefs (kept in a JSON file under persistentDataPath) and Resources (layout and data
// files under the output's Resources folder; art is a blank placeholder named by its path).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        internal static bool sHeld;
        internal static bool sDown;
        internal static bool sUp;
        internal static Touch[] sTouches = new Touch[0];

        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount { get { return sTouches.Length; } }

        /// <summary>
        /// Only button 0 is ever reported, so the right and middle buttons always read as not
        /// pressed, unlike Unity.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && sDown; }
        public static bool GetMouseButton(int button) { return button == 0 && sHeld; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && sUp; }
        public static Touch GetTouch(int index) { return sTouches[index]; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 720 by 1280, unlike Unity, which reports the real window or
        /// display size.
        /// </summary>
        public static int width { get { return 720; } }
        public static int height { get { return 1280; } }
    }

    public enum RuntimePlatform
    {
        WindowsEditor,
        Android
    }

    public static class Application
    {
        /// <summary>
        /// Set by the host; the editor until it says otherwise.
        /// </summary>
        public static RuntimePlatform platform { get; set; }

        public static string persistentDataPath
        {
            get { return Path.Combine(Environment.CurrentDirectory, "PersistentData"); }
        }
    }

    public static class QualitySettings
    {
        static int sLevel;

        public static int GetQualityLevel() { return sLevel; }
        public static void SetQualityLevel(int index) { sLevel = index; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine("[error] " + message); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> sPrefs;

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        static Dictionary<string, string> Prefs
        {
            get
            {
                if (sPrefs == null)
                    sPrefs = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) : new Dictionary<string, string>();
                return sPrefs;
            }
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Prefs.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value) { Prefs[key] = value; }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Prefs));
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public static class Resources
    {
        static readonly Dictionary<string, Type> sComponentTypes = typeof(Component).Assembly.GetTypes()
            .Where(t => typeof(Component).IsAssignableFrom(t)).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());

        static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        /// <summary>
        /// A GameObject comes from the layout file "path.txt" (none: null), a TextAsset from
        /// "path.json" or "path.txt"; anything else is a blank placeholder named by the path.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject))
                return LoadLayout(path) as T;
            if (typeof(T) == typeof(TextAsset))
            {
                string file = new[] { ".json", ".txt" }.Select(ext => Path.Combine(Root, path + ext)).FirstOrDefault(File.Exists);
                return file == null ? null : new TextAsset { name = path, text = File.ReadAllText(file) } as T;
            }
            // A type other than GameObject or TextAsset always gets a fresh placeholder, even when
            // no such file exists, where Unity returns null for a missing asset.
            var asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }

        /// <summary>
        /// One line an object below the root: "Path/To/Child: Component, Component", ": Canvas" for
        /// the root's own, a leading "!" for an object that starts inactive.
        /// </summary>
        static GameObject LoadLayout(string path)
        {
            string file = Path.Combine(Root, path + ".txt");
            if (path == null || !File.Exists(file))
                return null;
            var root = new GameObject(Path.GetFileName(path)) { mAsset = true };
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0)
                    continue;
                string[] parts = line.TrimStart('!').Split(':', 2);
                Transform node = root.transform;
                foreach (string childName in parts[0].Trim().Split('/', StringSplitOptions.RemoveEmptyEntries))
                {
                    Transform child = node.Find(childName);
                    if (child == null)
                    {
                        child = new GameObject(childName).transform;
                        child.SetParent(node, false);
                    }
                    node = child;
                }
                if (line.StartsWith("!"))
                    node.gameObject.SetActive(false);
                if (parts.Length > 1)
                    foreach (string typeName in parts[1].Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                        node.gameObject.AddComponent(sComponentTypes[typeName]);
            }
            return root;
        }
    }
}
