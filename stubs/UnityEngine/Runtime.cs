// Stand-in for the Unity engine (UnityEngine): time, logging, coroutine yields, PlayerPrefs,
// Application, scenes and input, written for this project from what its scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
            timeSinceLevelLoad += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = timeSinceLevelLoad = 0f; frameCount = 0; timeScale = 1f; }
    }

    public static class Debug
    {
        /// <summary>Everything logged, newest last.</summary>
        public static readonly List<string> Messages = new List<string>();
        public static void Log(object message) => Messages.Add(message?.ToString());
        public static void LogError(object message) { Messages.Add("Error: " + message); Engine.Report(null, "LogError", new Exception(message?.ToString())); }
        /// <summary>
        /// Draws nothing here. Unity shows the ray in the Scene view.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction { internal bool done; }
    public sealed class WaitForSeconds : YieldInstruction { internal readonly float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current => null;
        public bool MoveNext() => keepWaiting;
        public virtual void Reset() { }
    }
    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        readonly float seconds; float until = -1f;
        public WaitForSecondsRealtime(float time) { seconds = time; }
        internal void Begin() => until = Time.unscaledTime + seconds;
        public override bool keepWaiting => until < 0f || Time.unscaledTime < until;
    }
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
    }

    /// <summary>Saved settings: kept in memory, written to a file under Application.persistentDataPath by Save and read back at start.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs.txt");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values == null) Load();
                return values;
            }
        }

        internal static void Load()
        {
            values = new Dictionary<string, object>();
            if (!File.Exists(FilePath)) return;
            foreach (var line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                var parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), v = Unescape(parts[2]);
                if (parts[0] == "i") values[key] = int.Parse(v, CultureInfo.InvariantCulture);
                else if (parts[0] == "f") values[key] = float.Parse(v, CultureInfo.InvariantCulture);
                else values[key] = v;
            }
        }

        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 >= s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            var lines = Values.Select(p =>
                (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Escape(p.Key) + "\t" +
                Escape(p.Value is float f ? f.ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
            File.WriteAllLines(FilePath, lines, Encoding.UTF8);
        }

        public static void SetInt(string key, int value) => Values[key] = value;
        public static void SetFloat(string key, float value) => Values[key] = value;
        public static void SetString(string key, string value) => Values[key] = value ?? "";
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => Values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static string GetString(string key) => GetString(key, "");
        public static string GetString(string key, string defaultValue) => Values.TryGetValue(key, out var v) && v is string s ? s : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteKey(string key) => Values.Remove(key);
        public static void DeleteAll() => Values.Clear();
    }

    public enum ThreadPriority { Low = 0, Normal = 2 }

    public static class Application
    {
        static string dataPath_;
        internal static bool quitRequested;
        /// <summary>Where PlayerPrefs and screenshots go: $UNITY_STANDIN_DATA, or a folder under the user's local data.</summary>
        public static string persistentDataPath
        {
            get => dataPath_ ??= Environment.GetEnvironmentVariable("UNITY_STANDIN_DATA") ??
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "truck-game");
            internal set { dataPath_ = value; PlayerPrefs.Load(); }
        }
        public static bool isEditor => false;
        /// <summary>
        /// Always true here, whatever the platform. Unity reports true only on mobile platforms.
        /// </summary>
        public static bool isMobilePlatform => true;
        public static int targetFrameRate { get; set; } = -1;
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.Normal;
        public static bool isQuitting => quitRequested;
        /// <summary>
        /// Only sets the flag read by isQuitting. Unity closes the running player and ignores the
        /// call in the editor.
        /// </summary>
        public static void Quit() => quitRequested = true;
        [Obsolete] public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;
        [Obsolete] public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
        [Obsolete] public static void LoadLevel(string name) => SceneManagement.SceneManager.LoadScene(name);
    }

    /// <summary>Input as the host sets it: nothing is pressed until the host says so.</summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> Axes = new Dictionary<string, float>();
        public static readonly HashSet<string> ButtonsDown = new HashSet<string>(), ButtonsHeld = new HashSet<string>(), ButtonsUp = new HashSet<string>();
        public static readonly HashSet<KeyCode> KeysDown = new HashSet<KeyCode>(), KeysHeld = new HashSet<KeyCode>(), KeysUp = new HashSet<KeyCode>();
        public static readonly HashSet<int> MouseDown = new HashSet<int>(), MouseHeld = new HashSet<int>(), MouseUp = new HashSet<int>();
        public static string[] JoystickNames = new string[0];
        public static Vector3 mousePosition { get; set; }
        public static Vector3 acceleration { get; set; }
        /// <summary>
        /// An axis the host never set reads as 0 here. Unity throws an ArgumentException for an
        /// axis not defined in the Input Manager, and likewise for undefined buttons in
        /// GetButtonDown and GetButtonUp.
        /// </summary>
        public static float GetAxis(string name) => Axes.TryGetValue(name, out var v) ? v : 0f;
        public static bool GetButtonDown(string name) => ButtonsDown.Contains(name);
        public static bool GetButtonUp(string name) => ButtonsUp.Contains(name);
        public static bool GetKeyUp(KeyCode key) => KeysUp.Contains(key);
        public static bool GetMouseButton(int b) => MouseHeld.Contains(b);
        public static bool GetMouseButtonUp(int b) => MouseUp.Contains(b);
        public static string[] GetJoystickNames() => JoystickNames;
        internal static void Reset()
        {
            Axes.Clear(); ButtonsDown.Clear(); ButtonsHeld.Clear(); ButtonsUp.Clear(); KeysDown.Clear(); KeysHeld.Clear(); KeysUp.Clear();
            MouseDown.Clear(); MouseHeld.Clear(); MouseUp.Clear(); JoystickNames = new string[0];
            mousePosition = Vector3.zero; acceleration = Vector3.zero;
        }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class SpaceAttribute : Attribute { public SpaceAttribute(float height) { } }
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// The type argument is ignored, so nothing is added automatically. Unity adds the required
        /// component when a component carrying this attribute is added.
        /// </summary>
        public RequireComponent(Type type) { }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string sceneName;
        public string name => sceneName;
        public int buildIndex => Engine.BuildScenes.IndexOf(sceneName);
        public bool isLoaded => sceneName != null && Engine.loadedScenes.Contains(sceneName);
        public static bool operator ==(Scene a, Scene b) => a.sceneName == b.sceneName;
        public static bool operator !=(Scene a, Scene b) => a.sceneName != b.sceneName;
        public override bool Equals(object o) => o is Scene s && s == this;
        public override int GetHashCode() => sceneName?.GetHashCode() ?? 0;
    }

    public static class SceneManager
    {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        internal static void ClearHandlers() { sceneLoaded = null; sceneUnloaded = null; }
        internal static void RaiseLoaded(Scene s, LoadSceneMode mode) => sceneLoaded?.Invoke(s, mode);

        public static Scene GetActiveScene() => new Scene { sceneName = Engine.activeScene };
        public static Scene GetSceneByName(string name) =>
            Engine.loadedScenes.Contains(name) ? new Scene { sceneName = name } : default;

        public static void LoadScene(string name) => LoadScene(name, LoadSceneMode.Single);
        public static void LoadScene(int index) => LoadScene(Engine.BuildScenes[index], LoadSceneMode.Single);
        public static void LoadScene(string name, LoadSceneMode mode) => Engine.RequestLoad(name, mode);
        public static AsyncOperation LoadSceneAsync(string name, LoadSceneMode mode) => Engine.RequestLoad(name, mode);
        /// <summary>
        /// Unloads, raises sceneUnloaded at once and returns an operation that is already done. In
        /// Unity the unload completes over later frames, and sceneUnloaded fires then.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string name)
        {
            if (!Engine.loadedScenes.Contains(name)) return null;
            Engine.Unload(name);
            sceneUnloaded?.Invoke(new Scene { sceneName = name });
            return new AsyncOperation { isDone = true };
        }
    }
}
