// Stand-in for UnityEngine's player services: Time, Application, Screen, Input, Debug, PlayerPrefs, Resources,
// ScriptableObject and the inspector attributes. The host sets the platform, the data folder and the input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    /// <summary>
    /// Keeps the clock, platform flags, input, logging, prefs and resource loading as static state.
    /// Input buffers what the host sets until NextFrame copies it into the current frame.
    /// PlayerPrefs and ScriptableObject assets are read from JSON files.
    /// </summary>
    public static class Time
    {
        public static float deltaTime, unscaledDeltaTime, time, unscaledTime, timeScale = 1f, fixedDeltaTime = 0.02f;
        public static int frameCount;
        internal static float fixedAccumulator;
        public static float realtimeSinceStartup => unscaledTime;
        internal static void Reset() { deltaTime = unscaledDeltaTime = time = unscaledTime = fixedAccumulator = 0; timeScale = 1; fixedDeltaTime = 0.02f; frameCount = 0; }
    }

    public enum RuntimePlatform { IPhonePlayer, Android, WSAPlayerX64, WSAPlayerARM }
    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        public static bool isEditor => false;
        public static int targetFrameRate = -1;
        static string dataPath = Path.Combine(Path.GetTempPath(), "game-data");
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; PlayerPrefs.Reload(); }
        }
        /// <summary>
        /// Only prints the address, unlike Unity, which opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
        /// <summary>Host: true once the game asked to quit; the host then ends.</summary>
        public static bool quitRequested;
        public static void Quit() { Console.WriteLine("[quit] Application.Quit"); quitRequested = true; }
    }

    public static class Screen
    {
        public static int width = 640, height = 1136;
    }

    public enum KeyCode { Escape = 27 }
    public enum TouchPhase { Began, Moved, Stationary, Ended }
    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position, deltaPosition;
    }

    public static class Input
    {
        static bool held, pressed;
        static Vector3 pos, lastPos;
        static readonly List<KeyCode> pending = new List<KeyCode>(), down = new List<KeyCode>();
        /// <summary>Host: the finger or mouse button is down (or lifted) at a point, from the next frame on.</summary>
        public static void SetPointer(bool isDown, Vector3 position) { if (isDown) pressed = true; held = isDown; pos = position; }
        /// <summary>Host: a key goes down in the next frame.</summary>
        public static void PressKey(KeyCode key) => pending.Add(key);
        static bool now, before;
        internal static void NextFrame()
        {
            before = now;
            now = held || pressed;
            pressed = false;
            lastPos = mousePosition;
            mousePosition = pos;
            down.Clear(); down.AddRange(pending); pending.Clear();
        }
        internal static void Reset() { held = pressed = now = before = false; pending.Clear(); down.Clear(); }
        public static Vector3 mousePosition { get; private set; }
        public static bool GetMouseButtonDown(int button) => now && !before;
        /// <summary>
        /// The button index is ignored, so every button reads as the one pointer, unlike Unity,
        /// which tracks each button apart.
        /// </summary>
        public static bool GetMouseButton(int button) => now;
        public static bool GetMouseButtonUp(int button) => !now && before;
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static int touchCount => now || before ? 1 : 0;
        public static Touch GetTouch(int index) => new Touch
        {
            position = mousePosition,
            deltaPosition = mousePosition - lastPos,
            phase = now && !before ? TouchPhase.Began : !now ? TouchPhase.Ended : mousePosition != lastPos ? TouchPhase.Moved : TouchPhase.Stationary,
        };
    }

    public class Logger { public bool logEnabled = true; }

    public static class Debug
    {
        public static readonly Logger unityLogger = new Logger();
        public static void Log(object message) { if (unityLogger.logEnabled) Console.WriteLine("[log] " + message); }
        public static void LogWarning(object message) { if (unityLogger.logEnabled) Console.WriteLine("[warning] " + message); }
        public static void LogError(object message) { if (unityLogger.logEnabled) Console.WriteLine("[error] " + message); }
        public static void LogFormat(string format, params object[] args) => Log(string.Format(format, args));
    }

    /// <summary>Kept as JSON in a file under persistentDataPath, written on every change.</summary>
    public static class PlayerPrefs
    {
        static JsonObject data;
        static string File => Path.Combine(Application.persistentDataPath, "playerprefs.json");
        static JsonObject Data => data ??= System.IO.File.Exists(File) ? JsonNode.Parse(System.IO.File.ReadAllText(File)).AsObject() : new JsonObject();
        internal static void Reload() => data = null;
        /// <summary>
        /// Each set rewrites the whole file at once, while Unity keeps changes in memory until Save
        /// or quit.
        /// </summary>
        static void Set(string key, JsonNode v) { Data[key] = v; Save(); }
        public static void Save() => System.IO.File.WriteAllText(File, Data.ToJsonString());
        public static void DeleteAll() { Data.Clear(); Save(); }
        public static int GetInt(string key, int defaultValue = 0) => Data[key] is JsonNode n ? n.GetValue<int>() : defaultValue;
        public static string GetString(string key, string defaultValue = "") => Data[key] is JsonNode n ? n.GetValue<string>() : defaultValue;
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetString(string key, string value) => Set(key, value);
    }

    public class ScriptableObject : Object { }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        static readonly JsonSerializerOptions json = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>Host: what Resources.Load(name) returns (a prefab made with Engine.Prefab).</summary>
        public static void Register(string name, Object asset) => assets[name] = asset;
        public static Object Load(string path) => assets.TryGetValue(path, out Object o) ? o : null;
        public static T Load<T>(string path) where T : Object
        {
            if (!typeof(ScriptableObject).IsAssignableFrom(typeof(T))) return Load(path) as T;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".json");
            if (!System.IO.File.Exists(file)) return null;
            T asset = JsonSerializer.Deserialize<T>(System.IO.File.ReadAllText(file), json);
            asset.name = Path.GetFileName(path);
            return asset;
        }
        /// <summary>
        /// Unloads nothing and returns an operation that is already done, unlike Unity, which frees
        /// assets that nothing references.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true, progress = 1f };
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
}
