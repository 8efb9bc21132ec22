// Plain stand-in for the Unity engine, which can't be had here: the host's frame loop, its physics stand-in,
// time, input, GUI, level loading and the console, with the hooks that the tests and the example drive it by.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public static readonly List<string> log = new List<string>(), gui = new List<string>();
        public static object level;
        public static bool quit;
        internal static object loading;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
        static readonly List<Routine> routines = new List<Routine>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static HashSet<Collider> pointed = new HashSet<Collider>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float at;
        }

        // An empty scene at time 0.
        public static void Reset()
        {
            scene.Clear(); doomed.Clear(); routines.Clear(); touching.Clear(); pointed.Clear(); log.Clear(); gui.Clear();
            level = loading = null;
            quit = false;
            Time.time = Time.deltaTime = 0;
            Input.held.Clear(); Input.down.Clear(); Input.up.Clear(); Input.axes.Clear();
            Input.mousePosition = Vector3.zero;
        }

        public static void Hold(string button) { Input.held.Add(button); Input.down.Add(button); }
        public static void Release(string button) { Input.held.Remove(button); Input.up.Add(button); }
        public static void SetAxis(string axis, float value) => Input.axes[axis] = value;

        // Moves the pointer (y from the bottom) and presses the left button there.
        public static void Click(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.down.Add("Mouse0");
        }

        // Frames of 0.02 s for the given time, or until Quit.
        public static void Run(float seconds)
        {
            for (int frames = (int)(seconds * 50 + 0.5f); frames > 0 && !quit; frames--) Step(0.02f);
        }

        public static void Step(float deltaTime)
        {
            Time.time += deltaTime;
            Time.deltaTime = deltaTime;
            foreach (var b in Behaviours().Where(b => !b.started)) { b.started = true; Call(b, "Start"); }
            Physics(deltaTime);
            foreach (var b in Behaviours().Where(b => b.enabled)) Call(b, "Update");
            foreach (var r in routines.Where(r => r.at <= Time.time).ToList()) Resume(r);
            gui.Clear();
            foreach (var b in Behaviours().Where(b => b.enabled)) Call(b, "OnGUI");
            foreach (var d in doomed.Where(d => d.at <= Time.time).ToList()) { doomed.Remove(d); Kill(d.obj); }
            if (loading != null)
            {
                level = loading;
                loading = null;
                Write("Loaded level " + level);
                scene.ToList().ForEach(Kill);
            }
            Input.down.Clear();
            Input.up.Clear();
        }

        static List<MonoBehaviour> Behaviours() => scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Bodies move by velocity; colliders are spheres around their transforms, and those that overlap now and did not last frame meet.
        static void Physics(float deltaTime)
        {
            foreach (var o in scene.ToList())
            {
                var body = o.GetComponent<Rigidbody>();
                if (body) o.transform.position += body.velocity * deltaTime;
            }
            var all = scene.SelectMany(o => o.components.OfType<Collider>()).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
                for (int j = i + 1; j < all.Count; j++)
                {
                    var (a, b) = (all[i], all[j]);
                    // Unlike Unity, which sends collision and trigger messages only when one of
                    // the pair has a Rigidbody, any two overlapping colliders here meet. Only
                    // sphere radii count; any other collider has radius 0.
                    if (a.gameObject == b.gameObject || Vector3.Distance(a.transform.position, b.transform.position) >= Radius(a) + Radius(b)) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    bool trigger = a.isTrigger || b.isTrigger;
                    Meet(a, b, trigger);
                    Meet(b, a, trigger);
                }
            touching = now;
            // The camera looks down z, one world unit a screen pixel.
            var pointer = Input.mousePosition;
            var over = all.Where(c => Vector3.Distance(new Vector3(c.transform.position.x, c.transform.position.y, 0), new Vector3(pointer.x, pointer.y, 0)) < Radius(c)).ToHashSet();
            foreach (var c in over.Except(pointed)) Send(c.gameObject, "OnMouseEnter", null);
            pointed = over;
        }

        static float Radius(Collider c) => c is SphereCollider sphere ? sphere.radius : 0;

        static void Meet(Collider self, Collider other, bool trigger)
        {
            if (trigger) Send(self.gameObject, "OnTriggerEnter", other);
            else if (other.gameObject.GetComponent<ParticleEmitter>()) Send(self.gameObject, "OnParticleCollision", other.gameObject);
            else Send(self.gameObject, "OnCollisionEnter", new Collision { gameObject = other.gameObject });
        }

        static void Send(GameObject target, string message, object argument)
        {
            foreach (var b in target.components.OfType<MonoBehaviour>().ToList()) Call(b, message, argument);
        }

        // Calls a message by name, with or without its one parameter; one that returns IEnumerator runs as a coroutine.
        internal static void Call(MonoBehaviour b, string message, object argument = null)
        {
            var method = b.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) return;
            try
            {
                if (method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument }) is IEnumerator routine) b.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Write(e.InnerException.ToString()); }
        }

        // Runs a coroutine to its next yield; WaitForSeconds resumes it once that much time has passed.
        internal static void Resume(Routine r)
        {
            routines.Remove(r);
            if (!r.owner) return;
            try
            {
                if (!r.steps.MoveNext()) return;
            }
            catch (Exception e) { Write(e.ToString()); return; }
            r.at = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
            routines.Add(r);
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is Component c) c.gameObject.components.Remove(c);
            if (o is GameObject go)
            {
                scene.Remove(go);
                go.components.ForEach(component => component.destroyed = true);
            }
        }

        internal static void Write(string line)
        {
            log.Add(line);
            Console.WriteLine(line);
        }
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed at 1200 by 720 in this stub, whereas Unity reports the actual screen or
        /// window size.
        /// </summary>
        public static int width = 1200, height = 720;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static bool GetButtonUp(string buttonName) => up.Contains(buttonName);
        /// <summary>
        /// The key's enum name is looked up among held buttons, so a key counts as held only after
        /// Host.Hold with that name; Unity reads the keyboard.
        /// </summary>
        public static bool GetKey(KeyCode key) => held.Contains(key.ToString());
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Host.loading = name;
        public static void LoadLevel(int index) => Host.loading = index;
        public static void Quit() => Host.quit = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Write(message?.ToString());
        /// <summary>
        /// The message goes to the same log as Log with an "Error: " prefix, where Unity records it
        /// as an error entry.
        /// </summary>
        public static void LogError(object message) => Host.Write("Error: " + message);
    }

    public static class GUI
    {
        public static GUISkin skin;
        /// <summary>
        /// Label draws nothing here; it only records the text in Host.gui.
        /// </summary>
        public static void Label(Rect position, string text) => Host.gui.Add(text);
        /// <summary>
        /// A texture button records the texture's name as its label instead of drawing the image.
        /// </summary>
        public static bool Button(Rect position, Texture image) => Button(position, image.name);

        // Down this frame inside the rect; GUI rects count y from the top, the pointer from the bottom.
        public static bool Button(Rect position, string text)
        {
            Host.gui.Add(text);
            return Input.down.Contains("Mouse0") && position.Contains(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle();
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState();
    }

    public class GUIStyleState
    {
        public Color textColor;
    }
}
