// Stand-in for the Unity engine's services: input set by the host, fixed frame time, log, files,
// resources (blank placeholders) and an immediate-mode GUI that keeps what it drew in the last frame.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<string> held = new HashSet<string>();
        static readonly HashSet<string> down = new HashSet<string>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static bool GetButton(string buttonName) { return held.Contains(buttonName); }
        public static bool GetButtonDown(string buttonName) { return down.Contains(buttonName); }
        /// <summary>
        /// An axis never set reads 0 and GetAxis has no smoothing; Unity throws for an axis not set
        /// up in its input settings and smooths GetAxis.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }

        /// <summary>Stand-in's own: the host holds a button down or lets it go.</summary>
        public static void SetButton(string buttonName, bool pressed)
        {
            if (pressed && held.Add(buttonName)) down.Add(buttonName);
            if (!pressed) held.Remove(buttonName);
        }

        /// <summary>Stand-in's own: the host tilts an axis.</summary>
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        internal static void EndFrame() { down.Clear(); }
        internal static void Clear() { held.Clear(); down.Clear(); axes.Clear(); }
    }

    public static class Time
    {
        /// <summary>
        /// Always a sixtieth of a second, where Unity measures each frame.
        /// </summary>
        public static float deltaTime { get { return 1f / 60f; } }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        /// <summary>
        /// NextDouble stays below 1, so maxInclusive is never returned, unlike Unity.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) { return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive); }
        public static int Range(int minInclusive, int maxExclusive) { return maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive); }
    }

    public static class Debug
    {
        /// <summary>Stand-in's own: the errors and exceptions logged so far.</summary>
        public static readonly List<string> errors = new List<string>();

        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { errors.Add(message.ToString()); Console.Error.WriteLine(message); }
        public static void LogException(Exception exception) { LogError(exception); }
    }

    public static class Application
    {
        static string dataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "UnityGame");

        /// <summary>Created if missing; the PERSISTENT_DATA_PATH variable or the setter points it elsewhere.</summary>
        public static string persistentDataPath
        {
            get { Directory.CreateDirectory(dataPath); return dataPath; }
            set { dataPath = value; }
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            // Never null: any path gives a new blank asset, where Unity returns null when nothing
            // is found.
            T asset = (T)Activator.CreateInstance(typeof(T), true);
            asset.name = path;
            return asset;
        }
    }

    public static class Gizmos
    {
        public static Color color;
    }

    [Serializable]
    public class GUIStyleState
    {
        public Color textColor;
    }

    [Serializable]
    public class GUIStyle
    {
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin = new GUISkin();
        public static int depth;

        /// <summary>Stand-in's own: the label texts and the textures drawn in the last frame.</summary>
        public static readonly List<string> labels = new List<string>();
        public static readonly List<Texture> textures = new List<Texture>();
        public static readonly List<Rect> positions = new List<Rect>();

        public static void Label(Rect position, string text) { labels.Add(text); }
        public static void Label(Rect position, Texture image) { Draw(position, image); }
        public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords, bool alphaBlend) { Draw(position, image); }

        static void Draw(Rect position, Texture image) { textures.Add(image); positions.Add(position); }

        internal static void BeginFrame() { labels.Clear(); textures.Clear(); positions.Clear(); }
    }
}
