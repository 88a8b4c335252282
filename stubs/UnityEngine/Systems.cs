// Stand-in for Unity's engine services: Time, Input (fed by Host), PlayerPrefs (a real key store kept in
// memory), Application, Screen, Debug, JsonUtility (real JSON read into public and [SerializeField] fields
// with System.Text.Json), Random and the inspector attributes. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json.Nodes;

namespace UnityEngine
{
    /// <summary>
    /// Engine services kept as static state that the host resets and steps each frame: Time
    /// advances by a fixed 1/60 s step scaled by timeScale, Input turns keys the host marks as
    /// pressed into key-downs that last one frame, and JsonUtility fills public and SerializeField
    /// fields by reflection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }


    public static class Time
    {
        internal const float FrameTime = 1f / 60f;
        internal static bool inFixedStep;
        static float frameDelta;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float time { get; private set; }
        internal static float levelLoaded;
        public static float timeSinceLevelLoad => time - levelLoaded;
        public static float realtimeSinceStartup { get; private set; }
        /// <summary>
        /// Unity measures these from the wall clock, but here unscaledDeltaTime is always 1/60 s,
        /// and realtimeSinceStartup grows by exactly that much each frame, whatever timeScale is.
        /// </summary>
        public static float unscaledDeltaTime => FrameTime;
        public static float deltaTime => inFixedStep ? fixedDeltaTime : frameDelta;
        public static int frameCount { get; private set; }

        internal static void Reset()
        {
            time = realtimeSinceStartup = frameDelta = levelLoaded = 0; frameCount = 0; timeScale = 1f; fixedDeltaTime = 0.02f; inFixedStep = false;
        }

        internal static void BeginFrame()
        {
            frameCount++;
            frameDelta = FrameTime * timeScale;
            time += frameDelta;
            realtimeSinceStartup += FrameTime;
        }
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Delete,
        Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, LeftControl, RightControl,
        JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
        JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9,
        Joystick1Button0, Joystick1Button1, Joystick1Button2, Joystick1Button3, Joystick1Button4, Joystick1Button5,
        Joystick1Button6, Joystick1Button7, Joystick1Button8, Joystick1Button9,
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<int> mouseDown = new HashSet<int>();
        public static Vector3 mousePosition { get; internal set; }
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        internal static void Reset()
        {
            held.Clear(); down.Clear(); pressed.Clear(); axes.Clear(); mouseDown.Clear();
            mousePosition = Vector3.zero;
        }

        internal static void BeginFrame()
        {
            down.UnionWith(pressed);
            pressed.Clear();
        }

        internal static void EndFrame()
        {
            down.Clear(); mouseDown.Clear();
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        /// <summary>
        /// An axis the host never set gives 0 here, while Unity throws for an axis name missing
        /// from its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0f;
        public static bool GetMouseButtonDown(int button) => mouseDown.Contains(button);
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetFloat(string key, float value) => store[key] = value;
        public static int GetInt(string key) => store.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => store.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static bool HasKey(string key) => store.ContainsKey(key);
        public static void DeleteAll() => store.Clear();
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// Unity gives a per-application folder, but here this is the system temp folder, and Quit
        /// only sets quitRequested.
        /// </summary>
        public static string persistentDataPath { get; internal set; } = Path.GetTempPath();
        public static bool quitRequested { get; internal set; }
        public static bool isPlaying => true; // 替身只有运行模式，没有编辑器
        public static NetworkReachability internetReachability { get; internal set; }

        public static void Quit() => quitRequested = true;

        public static int loadedLevel => SceneManagement.SceneManager.GetActiveScene().buildIndex;

        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);

    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;

        internal static void Reset() { width = 1920; height = 1080; }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width; Screen.height = height;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
        public static void LogError(object message) => Console.WriteLine("Error: " + message);
        public static void LogException(Exception exception) => Console.WriteLine("Exception: " + exception);
    }

    public static class JsonUtility
    {
        static IEnumerable<FieldInfo> Fields(Type t) => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.IsPublic ? !f.IsDefined(typeof(NonSerializedAttribute)) : f.IsDefined(typeof(SerializeField)));

        public static T FromJson<T>(string json) => (T)Read(JsonNode.Parse(json), typeof(T));


        static object Read(JsonNode node, Type t)
        {
            if (node == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t == typeof(string)) return node.GetValue<string>();
            if (t == typeof(bool)) return node.GetValue<bool>();
            if (t.IsPrimitive) return Convert.ChangeType(node.GetValue<double>(), t);
            if (t.IsArray || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                var element = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                var items = node.AsArray().Select(n => Read(n, element)).ToArray();
                var array = Array.CreateInstance(element, items.Length);
                Array.Copy(items, array, items.Length);
                return t.IsArray ? array : Activator.CreateInstance(t, array);
            }
            var obj = Activator.CreateInstance(t);
            var o = node.AsObject();
            foreach (var f in Fields(t))
                if (o.TryGetPropertyValue(f.Name, out var v)) f.SetValue(obj, Read(v, f.FieldType));
            return obj;
        }

    }
}

namespace UnityEngine
{
    public static class Random
    {
        static readonly System.Random rng = new System.Random();

        /// <summary>
        /// Unity's value and float Range can return the upper bound, but NextDouble never reaches
        /// 1, so here the upper bound is never returned.
        /// </summary>
        public static float value => (float)rng.NextDouble();

        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (maxInclusive - minInclusive) * (float)rng.NextDouble();

        public static int Range(int minInclusive, int maxExclusive) => maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive);

        [Obsolete("Use Random.Range instead")]
        public static float RandomRange(float minInclusive, float maxInclusive) => Range(minInclusive, maxInclusive);
    }
}
