// Stand-in for the Unity engine: the frame loop, messages, coroutines, time, levels, saved
// preferences and input. The host (the example or a test) drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Stand-in only: the host runs frames with Frame and clears the world with Reset.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> routines = new List<Coroutine>();
        internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
        internal static double now;
        internal static int frame;
        internal static string loading;
        internal static AsyncOperation loadingOperation;
        static readonly Dictionary<(Type, string, bool), MethodInfo> found = new Dictionary<(Type, string, bool), MethodInfo>();

        public static void Reset()
        {
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            now = 0;
            frame = 0;
            loading = null;
            Time.deltaTime = 0;
            Time.timeScale = 1;
            PlayerPrefs.saved.Clear();
            Input.held.Clear();
            Input.down.Clear();
            Input.up.Clear();
            Input.mousePosition = Vector3.zero;
            GUI.drawn.Clear();
            Application.loadedLevelName = "";
            Application.loadedLevel = 0;
            Application.levels.Clear();
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.quitAsked = false;
            Application.openedURL = null;
            AdBuddizBinding.requests = 0;
            AndroidJavaObject.calls.Clear();
        }

        /// <summary>One frame: Start, FixedUpdate, Update, coroutines, OnGUI, then the frame's end.</summary>
        public static void Frame(float seconds = 1 / 30f)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            foreach (var c in Running())
                if (!c.started && Alive(c))
                {
                    c.started = true;
                    Call(c, "Start");
                }
            // FixedUpdate runs exactly once per frame, just before Update, whatever the frame's
            // length; Unity instead runs it on its fixed timestep, zero or more times per frame.
            foreach (var method in new[] { "FixedUpdate", "Update" })
                foreach (var c in Running())
                    if (c.started && Alive(c)) Call(c, method);
            // A coroutine that yields anything other than WaitForSeconds or an AsyncOperation,
            // including a nested coroutine, resumes on the next frame, while Unity would wait for
            // a nested coroutine to finish.
            foreach (var r in routines.ToList())
                if (r.owner.destroyed || !r.owner.gameObject.live) routines.Remove(r);
                else if (frame > r.frame && (r.wait is WaitForSeconds ? now >= r.until : !(r.wait is AsyncOperation a) || a.isDone)) Step(r);
            GUI.drawn.Clear();
            // OnGUI is called once per frame here, while Unity calls it several times per frame,
            // once for each GUI event such as layout and repaint.
            foreach (var c in Running())
                if (c.started && Alive(c))
                {
                    GUI.matrix = Matrix4x4.identity;
                    GUI.color = Color.white;
                    Call(c, "OnGUI");
                }
            foreach (var d in destroys.Where(d => d.at <= now).ToList())
            {
                destroys.Remove(d);
                Kill(d.obj);
            }
            // A pending level load takes effect at this frame's end. The old level's root objects
            // go, but unlike Unity no objects of the new scene are built, so the host must create
            // them.
            if (loading != null) Load();
            Input.down.Clear();
            Input.up.Clear();
        }

        public static void Frames(int count, float seconds = 1 / 30f)
        {
            for (int i = 0; i < count; i++) Frame(seconds);
        }

        static List<Component> Running() => objects.Where(g => g.live).SelectMany(g => g.comps).ToList();
        static bool Alive(Component c) => !c.destroyed && c.gameObject.live && (!(c is Behaviour b) || b.enabled);

        internal static void Wake(GameObject g)
        {
            foreach (var c in g.comps.ToList()) Wake(c);
            foreach (var child in g.transform.children.ToList())
                if (child.gameObject.activeSelf) Wake(child.gameObject);
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                Call(c, "Awake");
            }
            if (c is Behaviour b && b.enabled) Call(c, "OnEnable");
        }

        internal static void Send(GameObject g, string name, object value, bool withValue)
        {
            bool received = false;
            foreach (var c in g.comps.ToList()) received |= Call(c, name, value, withValue);
            if (!received) Console.WriteLine($"SendMessage {name} has no receiver!");
        }

        /// <summary>Calls the method by name, whatever its visibility; one that returns IEnumerator runs as a coroutine.</summary>
        internal static bool Call(Component c, string name, object value = null, bool withValue = false)
        {
            var key = (c.GetType(), name, withValue);
            if (!found.TryGetValue(key, out var m))
            {
                var all = new List<MethodInfo>();
                for (var t = c.GetType(); t != null; t = t.BaseType)
                    all.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(x => x.Name == name));
                m = found[key] = all.FirstOrDefault(x => x.GetParameters().Length == (withValue ? 1 : 0)) ??
                    all.FirstOrDefault(x => x.GetParameters().Length == 0);
            }
            if (m == null) return false;
            var type = m.GetParameters().FirstOrDefault()?.ParameterType;
            var args = type == null ? null : new[] { value == null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type) };
            var result = m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
            if (result is IEnumerator steps && c is MonoBehaviour owner) Start(owner, steps);
            return true;
        }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator steps)
        {
            var r = new Coroutine { owner = owner, steps = steps };
            routines.Add(r);
            Step(r);
            return r;
        }

        static void Step(Coroutine r)
        {
            if (!r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.wait = r.steps.Current;
            r.frame = frame;
            if (r.wait is WaitForSeconds w) r.until = now + w.seconds;
        }

        internal static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
            map[source] = g;
            map[source.transform] = g.transform;
            g.transform.up = parent;
            parent?.children.Add(g.transform);
            g.transform.localPosition = source.transform.localPosition;
            g.transform.localRotation = source.transform.localRotation;
            foreach (var c in source.comps.Skip(1))
            {
                var copy = c.Copy();
                copy.gameObject = g;
                copy.awoken = copy.started = false;
                g.comps.Add(copy);
                map[c] = copy;
            }
            foreach (var child in source.transform.children) Clone(child.gameObject, g.transform, map);
            return g;
        }

        /// <summary>Points the clones' references to objects of the cloned hierarchy at their clones, as Instantiate does.</summary>
        internal static void Remap(Dictionary<Object, Object> map)
        {
            foreach (var c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
                for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        var v = f.GetValue(c);
                        if (v is Object o && map.TryGetValue(o, out var clone)) f.SetValue(c, clone);
                        if (v is Object[] list)
                        {
                            var copy = (Object[])list.Clone();
                            for (int i = 0; i < copy.Length; i++)
                                if (copy[i] != null && map.TryGetValue(copy[i], out clone)) copy[i] = clone;
                            f.SetValue(c, copy);
                        }
                    }
        }

        static void Kill(Object o)
        {
            if (o.destroyed) return;
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.comps.Remove(c);
                return;
            }
            var g = (GameObject)o;
            foreach (var child in g.transform.children.ToList()) Kill(child.gameObject);
            g.transform.up?.children.Remove(g.transform);
            foreach (var each in g.comps) each.destroyed = true;
            objects.Remove(g);
        }

        static void Load()
        {
            foreach (var g in objects.Where(g => g.transform.up == null && !g.keep && !g.prefab).ToList()) Kill(g);
            // An unknown name still becomes the loaded level, with loadedLevel -1, while Unity
            // refuses to load a scene missing from Build Settings.
            Application.loadedLevelName = loading;
            Application.loadedLevel = Application.levels.IndexOf(loading);
            loadingOperation.isDone = true;
            loading = null;
        }
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1;
        public static float time => (float)Engine.now;
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform;
        public static string loadedLevelName = "";
        public static int loadedLevel;
        /// <summary>Stand-in only: the level names in Build Settings order, and what Quit and OpenURL were asked.</summary>
        public static readonly List<string> levels = new List<string>();
        public static bool quitAsked;
        public static string openedURL;

        public static void LoadLevel(string name) => LoadLevelAsync(name);
        public static void LoadLevel(int index) => LoadLevel(levels[index]);

        public static AsyncOperation LoadLevelAsync(string levelName)
        {
            Engine.loading = levelName;
            return Engine.loadingOperation = new AsyncOperation();
        }

        /// <summary>
        /// Quit and OpenURL only record and print the request, and the program keeps running, where
        /// Unity's player would close or open the address.
        /// </summary>
        public static void Quit()
        {
            quitAsked = true;
            Console.WriteLine("Application.Quit");
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("Application.OpenURL " + url);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Preferences live in this dictionary only and are lost when the process ends or Reset
        /// runs, unlike Unity, which keeps them between runs.
        /// </summary>
        internal static readonly Dictionary<string, object> saved = new Dictionary<string, object>();
        public static int GetInt(string key) => saved.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => saved.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => saved[key] = value;
        public static void SetString(string key, string value) => saved[key] = value;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>(), down = new HashSet<string>(), up = new HashSet<string>();
        public static Vector3 mousePosition;

        /// <summary>Stand-in only: for the next frame, a key ("escape", "space"), button ("Fire2") or mouse button ("mouse 0") goes down and stays held.</summary>
        public static void Press(string name)
        {
            held.Add(name);
            down.Add(name);
        }

        /// <summary>Stand-in only: for the next frame, the key, button or mouse button comes up.</summary>
        public static void Release(string name)
        {
            held.Remove(name);
            up.Add(name);
        }

        static string Name(KeyCode key) => key.ToString().ToLower();
        public static bool GetKey(KeyCode key) => held.Contains(Name(key));
        public static bool GetKeyUp(KeyCode key) => up.Contains(Name(key));
        public static bool GetKeyDown(string name) => down.Contains(name);
        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetMouseButton(int button) => held.Contains("mouse " + button);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size stays at these values unless the host changes them, while Unity reports
        /// the real window size.
        /// </summary>
        public static int width = 1280, height = 800, sleepTimeout;
    }
}
