// A stand-in for Unity's engine (not Unity itself): the engine's static services that the scripts call.
// What a device would do (load a scene, quit, open a page, vibrate) is printed instead.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);

        static float At(Vector3 v, int i) => i == 0 ? v.x : i == 1 ? v.y : v.z;

        /// <summary>The nearest scene object with a Collider whose box, position ± localScale / 2, the ray crosses.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (var g in Engine.scene)
            {
                if (g.GetComponent<Collider>() == null) continue;
                float near = 0, far = float.MaxValue;
                for (int i = 0; i < 3 && near <= far; i++)
                {
                    float o = At(ray.origin, i), d = At(ray.direction, i);
                    float half = Math.Abs(At(g.transform.localScale, i)) / 2, c = At(g.transform.position, i);
                    if (Math.Abs(d) < 1e-9f)
                    {
                        if (o < c - half || o > c + half) far = -1;
                        continue;
                    }
                    float t1 = (c - half - o) / d, t2 = (c + half - o) / d;
                    near = Math.Max(near, Math.Min(t1, t2));
                    far = Math.Min(far, Math.Max(t1, t2));
                }
                // Because near starts at 0, a ray whose origin lies inside a box hits it. Unity's
                // Raycast does not detect colliders that contain the ray's origin.
                if (near <= far && near < best)
                {
                    best = near;
                    hitInfo.transform = g.transform;
                }
            }
            return hitInfo.transform != null;
        }
    }

    public enum KeyCode { Escape }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input
    {
        public static int touchCount => Engine.touch == null ? 0 : 1;

        /// <summary>
        /// The index is ignored and every touch is in its Began phase. Unity throws for an index at
        /// or beyond touchCount.
        /// </summary>
        public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began, position = Engine.touch.Value };

        public static bool GetKey(string name) => Engine.keysHeld.Contains(name);

        public static bool GetKeyDown(KeyCode key) => Engine.keysDown.Contains(key.ToString().ToLowerInvariant());
    }

    public class GUIStyle
    {
        public static GUIStyle none { get; } = new GUIStyle();

        public Font font { get; set; }
    }

    public class GUISkin
    {
        public GUIStyle box { get; } = new GUIStyle();
        public GUIStyle button { get; } = new GUIStyle();
    }

    public static class GUI
    {
        public static GUISkin skin { get; } = new GUISkin();

        public static void Box(Rect position, string text) => Engine.Draw("Box", position, text);

        public static void Box(Rect position, Texture image) => Engine.Draw("Box", position, image?.name);

        /// <summary>
        /// The style is ignored in this stub; Unity draws with it.
        /// </summary>
        public static void Box(Rect position, Texture image, GUIStyle style) => Box(position, image);

        public static bool Button(Rect position, string text) => Engine.Draw("Button", position, text);

        public static bool Button(Rect position, Texture image) => Engine.Draw("Button", position, image?.name);

        public static bool Button(Rect position, Texture image, GUIStyle style) => Button(position, image);

        /// <summary>What was typed since the last text field is added; at most maxLength characters come back.</summary>
        public static string TextField(Rect position, string text, int maxLength)
        {
            text += Engine.typed;
            Engine.typed = "";
            if (text.Length > maxLength) text = text.Substring(0, maxLength);
            Engine.Draw("TextField", position, text);
            return text;
        }
    }

    /// <summary>Ints by key, kept in playerprefs.txt in the working folder.</summary>
    public static class PlayerPrefs
    {
        public static int GetInt(string key) => Engine.Prefs.TryGetValue(key, out var value) ? value : 0;

        public static void SetInt(string key, int value) => Engine.Prefs[key] = value;

        public static bool HasKey(string key) => Engine.Prefs.ContainsKey(key);

        public static void DeleteAll() => Engine.Prefs.Clear();

        public static void Save()
        {
            var lines = new List<string>();
            foreach (var pair in Engine.Prefs) lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(Engine.PrefsFile, lines);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; }

        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            loadedLevelName = name;
            Engine.loadPending = true;
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Engine.Quitted = true;
            PlayerPrefs.Save();
        }

        public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
    }

    public static class Handheld
    {
        public static void Vibrate() => Console.WriteLine("Vibrate");
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is a fixed 1280 by 720, where Unity reports the real display or window size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout { get; set; }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Time
    {
        public static float time => (float)Engine.now;
        public static int frameCount => Engine.frame;
        /// <summary>
        /// deltaTime here is always one fixed frame scaled by timeScale. Unity's deltaTime is the
        /// measured time of the last frame.
        /// </summary>
        public static float deltaTime => Engine.Delta * timeScale;
        public static float timeScale { get; set; } = 1;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel { get; set; } = QualityLevel.Good;
    }
}
