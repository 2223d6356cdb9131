// Stand-in for Unity 4's static services: input, time, screen, scene loading, saved values, audio,
// the log, and the GUI and gizmo calls, which draw nothing and print themselves in a draw pass.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly Dictionary<string, float> lastAxes = new Dictionary<string, float>();
        internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        internal static bool mouseDown;
        internal static Touch[] currentTouches = new Touch[0];

        public static Vector3 mousePosition { get; internal set; }
        public static bool multiTouchEnabled { get; set; }
        public static Touch[] touches { get { return (Touch[])currentTouches.Clone(); } }

        /// <summary>
        /// Only button 0 can report a press in this stub, whereas Unity also reports the other
        /// mouse buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        /// <summary>
        /// An axis that was never set gives 0 in this stub, whereas Unity throws an
        /// ArgumentException for an axis not set up in its input manager.
        /// </summary>
        public static float GetAxis(string axisName)
        {
            float v;
            return axes.TryGetValue(axisName, out v) ? v : 0;
        }
        /// <summary>A button of an axis's name is held while that axis is not 0.</summary>
        public static bool GetButton(string buttonName) { return GetAxis(buttonName) != 0; }
        public static bool GetButtonDown(string buttonName)
        {
            float last;
            return GetButton(buttonName) && (!lastAxes.TryGetValue(buttonName, out last) || last == 0);
        }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public static class Application
    {
        internal static string pendingLevel;
        public static string loadedLevelName { get; internal set; }

        /// <summary>The scene loads at the end of the frame.</summary>
        public static void LoadLevel(string name) { pendingLevel = name; }

        /// <summary>All is local: 1 for a registered scene, else 0.</summary>
        public static float GetStreamProgressForLevel(string levelName)
        {
            return levelName != null && Host.scenes.ContainsKey(levelName) ? 1 : 0;
        }
    }

    /// <summary>Kept for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
        }
        public static string GetString(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : "";
        }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public class GUIStyle
    {
        public int fontSize;
    }

    public static class GUI
    {
        internal static bool drawing;
        public static Matrix4x4 matrix;

        internal static void Print(string line) { if (drawing) Console.WriteLine("draw: " + line); }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Print("label " + position + " \"" + text + "\" size " + style.fontSize);
        }
        public static void DrawTexture(Rect position, Texture image)
        {
            Print("texture " + (image ? image.name : "none") + " " + position + " rotated " + matrix.angle
                + " about " + matrix.pivot);
        }
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
        {
            // Angles add up here but the pivot is simply replaced, so turns about two different
            // pivots do not compose; Unity folds each turn about its pivot into the full
            // GUI.matrix.
            GUI.matrix.angle += angle;
            GUI.matrix.pivot = pivotPoint;
        }
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius)
        {
            GUI.Print("sphere " + center + " radius " + radius + " " + color);
        }
        public static void DrawLine(Vector3 from, Vector3 to)
        {
            GUI.Print("line " + from + " to " + to + " " + color);
        }
    }
}
