// A stand-in for Unity's engine (not Unity itself): Engine is the stand-in's own frame loop, which the host
// program (examples/Play) and the tests drive in place of a device and a player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The length of one frame, in seconds.</summary>
        public const float Delta = 0.02f;
        const double Epsilon = 1e-5;
        internal const string PrefsFile = "playerprefs.txt";

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Component> loaded = new List<Component>();
        static readonly List<Routine> routines = new List<Routine>();
        internal static readonly HashSet<string> keysDown = new HashSet<string>(), keysHeld = new HashSet<string>();
        internal static Vector2? touch;
        static Vector2? click;
        static bool clickTaken;
        internal static string typed = "";
        internal static double now;
        internal static int frame;
        internal static bool loadPending;
        static Dictionary<string, int> prefs;
        static List<(string Kind, Rect Rect, string Text)> drawing = new List<(string, Rect, string)>();

        sealed class Routine
        {
            public Component owner;
            public IEnumerator body;
            public double until;
            public int frame;
        }

        /// <summary>What the GUI drew in the last frame: kind, rect and text or texture name.</summary>
        public static List<(string Kind, Rect Rect, string Text)> Drawn { get; private set; } = new List<(string, Rect, string)>();

        public static bool Quitted { get; internal set; }

        /// <summary>PlayerPrefs' ints, read from playerprefs.txt on first use.</summary>
        public static Dictionary<string, int> Prefs
        {
            get
            {
                if (prefs != null) return prefs;
                prefs = new Dictionary<string, int>();
                if (File.Exists(PrefsFile))
                    foreach (var line in File.ReadAllLines(PrefsFile))
                    {
                        int at = line.LastIndexOf('=');
                        if (at > 0) prefs[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
                    }
                return prefs;
            }
        }

        /// <summary>Empties the scene, PlayerPrefs (the file is neither read nor written), input and time.</summary>
        public static void Reset()
        {
            Clear();
            prefs = new Dictionary<string, int>();
            keysDown.Clear();
            keysHeld.Clear();
            touch = null;
            click = null;
            typed = "";
            now = 0;
            frame = 0;
            Time.timeScale = 1;
            Physics.gravity = new Vector3(0, -9.81f, 0);
            Application.loadedLevelName = null;
            Quitted = false;
            Drawn = new List<(string, Rect, string)>();
        }

        static void Clear()
        {
            foreach (var g in scene) g.destroyed = true;
            scene.Clear();
            loaded.Clear();
            routines.Clear();
            loadPending = false;
        }

        /// <summary>An object outside the scene: never stepped, found or hit, only cloned.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        public static IEnumerable<Component> Components(GameObject obj) => obj.components;

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Delta); n > 0; n--) Step();
        }

        /// <summary>One frame of Delta seconds.</summary>
        public static void Step()
        {
            var woken = loaded.ToArray();
            loaded.Clear();
            foreach (var c in woken) Wake(c);
            foreach (var c in woken) Begin(c);
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                foreach (var g in scene.ToArray())
                {
                    var body = g.GetComponent<Rigidbody>();
                    if (body == null || body.isKinematic) continue;
                    if (body.useGravity) body.velocity = body.velocity + Physics.gravity * Delta;
                    g.transform.position = g.transform.position + body.velocity * Delta;
                }
            }
            if (click is Vector2 point && Camera.main is Camera camera
                && Physics.Raycast(camera.ScreenPointToRay(new Vector3(point.x, Screen.height - point.y, 0)), out var hit))
                hit.transform.gameObject.SendMessage("OnMouseDown");
            Each("Update");
            foreach (var r in routines.ToArray())
                if (r.frame <= frame && r.until <= now + Epsilon) Advance(r);
            foreach (var g in scene.ToArray())
                if (g.destroyAt <= now + Epsilon) Remove(g);
            drawing = new List<(string, Rect, string)>();
            clickTaken = false;
            Each("OnGUI");
            Drawn = drawing;
            if (loadPending) Clear();
            keysDown.Clear();
            touch = null;
            click = null;
            now += Delta * Time.timeScale;
            frame++;
        }

        static void Each(string message)
        {
            foreach (var g in scene.ToArray())
                foreach (var c in g.components.ToArray())
                    if (!g.destroyed && c is MonoBehaviour behaviour)
                    {
                        Begin(behaviour);
                        if (behaviour.enabled) Send(behaviour, message);
                    }
        }

        /// <summary>Blank art for each public texture, material or font field left empty, then Awake.</summary>
        static void Wake(Component c)
        {
            foreach (var field in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (field.GetValue(c) == null && Placeholder(field.FieldType, field.Name) is Object art) field.SetValue(c, art);
            Send(c, "Awake");
        }

        /// <summary>A blank placeholder with that name for a texture, material or font type; null for any other type.</summary>
        public static Object Placeholder(Type type, string name)
        {
            if (!typeof(Texture).IsAssignableFrom(type) && type != typeof(Material) && type != typeof(Font)) return null;
            var art = (Object)Activator.CreateInstance(type);
            art.name = name;
            return art;
        }

        static void Begin(Component c)
        {
            if (c.started) return;
            c.started = true;
            Send(c, "Start");
        }

        /// <summary>Calls a script's method by name, at any visibility; one that returns IEnumerator runs as a coroutine.</summary>
        internal static void Send(Component c, string message, object argument = null)
        {
            if (!(c is MonoBehaviour)) return;
            var method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null) return;
            try
            {
                var result = method.Invoke(c, method.GetParameters().Length == 0 ? null : new[] { argument });
                if (result is IEnumerator body) StartCoroutine(c, body);
            }
            catch (TargetInvocationException e)
            {
                Report(c, message, e.InnerException);
            }
        }

        static void Report(Component c, string message, Exception e) =>
            Console.WriteLine($"{c.GetType().Name}.{message}: {e.GetType().Name}: {e.Message}");

        internal static void StartCoroutine(Component owner, IEnumerator body)
        {
            var r = new Routine { owner = owner, body = body };
            routines.Add(r);
            Advance(r);
        }

        static void Advance(Routine r)
        {
            try
            {
                if (r.owner.gameObject.destroyed || !r.body.MoveNext())
                {
                    routines.Remove(r);
                    return;
                }
            }
            catch (Exception e)
            {
                routines.Remove(r);
                Report(r.owner, "coroutine", e);
                return;
            }
            var wait = r.body.Current as WaitForSeconds;
            r.until = wait == null ? 0 : now + wait.seconds;
            r.frame = wait == null ? frame + 1 : 0;
        }

        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var copy = new GameObject(original.name + "(Clone)");
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.transform.localScale = original.transform.localScale;
            foreach (var c in original.components)
            {
                if (c is Transform) continue;
                var clone = c.Copy();
                clone.gameObject = copy;
                clone.started = false;
                copy.components.Add(clone);
            }
            Console.WriteLine($"Instantiate {copy.name} at {position}");
            foreach (var c in copy.components.ToArray()) Wake(c);
            return copy;
        }

        /// <summary>The object goes at the end of the frame once t seconds have passed; the earliest time asked wins.</summary>
        internal static void Destroy(GameObject obj, float t)
        {
            if (obj != null) obj.destroyAt = Math.Min(obj.destroyAt, now + t);
        }

        static void Remove(GameObject g)
        {
            Console.WriteLine("Destroy " + g.name);
            g.destroyed = true;
            scene.Remove(g);
            routines.RemoveAll(r => r.owner.gameObject == g);
        }

        /// <summary>Two objects touch: OnTriggerEnter if either collider is a trigger, else OnCollisionEnter and OnCollisionStay.</summary>
        public static void Contact(GameObject a, GameObject b)
        {
            Collider colliderA = a.GetComponent<Collider>(), colliderB = b.GetComponent<Collider>();
            bool trigger = (colliderA != null && colliderA.isTrigger) || (colliderB != null && colliderB.isTrigger);
            foreach (var (self, other, otherCollider) in new[] { (a, b, colliderB), (b, a, colliderA) })
                foreach (var c in self.components.ToArray())
                {
                    if (trigger)
                    {
                        Send(c, "OnTriggerEnter", otherCollider);
                        continue;
                    }
                    var collision = new Collision { gameObject = other };
                    Send(c, "OnCollisionEnter", collision);
                    Send(c, "OnCollisionStay", collision);
                }
        }

        /// <summary>Records a GUI element; a button that holds this frame's click, first of all, returns true.</summary>
        internal static bool Draw(string kind, Rect r, string text)
        {
            drawing.Add((kind, r, text ?? ""));
            if (kind != "Button" || clickTaken || !(click is Vector2 p)) return false;
            return clickTaken = p.x >= r.x && p.x < r.x + r.width && p.y >= r.y && p.y < r.y + r.height;
        }

        /// <summary>A click for the next frame, in GUI pixels from the top-left.</summary>
        public static void Click(float x, float y) => click = new Vector2(x, y);

        /// <summary>A click on the centre of the last-drawn element with that text or texture name; false if none.</summary>
        public static bool Click(string label)
        {
            int i = Drawn.FindLastIndex(d => d.Text == label);
            if (i < 0) return false;
            var r = Drawn[i].Rect;
            Click(r.x + r.width / 2, r.y + r.height / 2);
            return true;
        }

        /// <summary>A touch beginning next frame, in screen pixels from the bottom-left.</summary>
        public static void Touch(float x, float y) => touch = new Vector2(x, y);

        public static void KeyDown(string name) => keysDown.Add(name);

        public static void SetKey(string name, bool held)
        {
            if (held) keysHeld.Add(name);
            else keysHeld.Remove(name);
        }

        /// <summary>Text for the next GUI.TextField.</summary>
        public static void Type(string text) => typed += text;
    }
}
