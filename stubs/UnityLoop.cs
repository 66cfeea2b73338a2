// Stand-in for Unity (UnityEngine): the player loop and scene loading that the engine runs around
// the game's scripts. Host side: the host and the tests drive it. Not the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float FrameTime = 1f / 60f;
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static string pendingScene;
        static int frame;

        /// <summary>Builds a scene by its name; the host registers it.</summary>
        public static Action<string> sceneBuilder;
        public static string sceneName;
        /// <summary>How many scenes have loaded, a reload of the same one included.</summary>
        public static int loads;
        /// <summary>What a player would see of this frame and the last ones: Debug.Log lines, GUI text, URLs, quitting.</summary>
        public static readonly List<string> log = new List<string>();
        public static readonly List<string> gui = new List<string>();
        public static readonly List<string> urls = new List<string>();
        public static bool quit;

        public static IEnumerable<GameObject> Objects { get { return scene.ToArray(); } }

        /// <summary>Forgets the scene, time and what was shown, as a new start of the game does.</summary>
        public static void Reset()
        {
            scene.Clear();
            coroutines.Clear();
            pendingScene = null;
            sceneName = null;
            log.Clear();
            gui.Clear();
            urls.Clear();
            quit = false;
            Time.Reset();
            Input.Reset();
            AudioListener.volume = 1;
        }

        /// <summary>Loads the named scene at once: the old scene's objects go, the builder makes the new ones and one frame runs.</summary>
        public static void Load(string name)
        {
            scene.Clear();
            coroutines.Clear();
            sceneName = name;
            loads++;
            sceneBuilder(name);
            Frame();
        }

        internal static void LoadAtEndOfFrame(string name) { pendingScene = name; }

        /// <summary>One frame of 1/60 s: Awake, Start, Update, FixedUpdate with physics, coroutines, OnGUI, then a scene load asked for.</summary>
        public static void Frame()
        {
            frame++;
            Time.Advance(FrameTime);
            gui.Clear();
            foreach (MonoBehaviour b in Behaviours(false))
                if (!b.awoken) { b.awoken = true; Call(b, "Awake", null); }
            foreach (MonoBehaviour b in Behaviours(true))
                if (!b.started) { b.started = true; Call(b, "Start", null); }
            foreach (MonoBehaviour b in Behaviours(true))
                Call(b, "Update", null);
            if (Time.timeScale > 0)
            {
                foreach (MonoBehaviour b in Behaviours(true))
                    Call(b, "FixedUpdate", null);
                foreach (GameObject go in scene.ToArray())
                {
                    Rigidbody body = go.GetComponent<Rigidbody>();
                    if (go.activeSelf && body != null) body.Step(Time.deltaTime);
                }
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.stopped || !c.owner.gameObject.activeSelf) { coroutines.Remove(c); continue; }
                if (frame >= c.resumeFrame && Time.time >= c.resumeAt - 1e-4f) Resume(c);
            }
            foreach (MonoBehaviour b in Behaviours(true))
                Call(b, "OnGUI", null);
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        static List<MonoBehaviour> Behaviours(bool enabledOnly)
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject go in scene.ToArray())
                if (go.activeSelf)
                    foreach (Component part in go.components.ToArray())
                    {
                        MonoBehaviour b = part as MonoBehaviour;
                        if (b != null && (!enabledOnly || (b.enabled && b.awoken))) found.Add(b);
                    }
            return found;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            coroutines.Add(c);
            Resume(c);
            return c;
        }

        static void Resume(Coroutine c)
        {
            bool more;
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { more = false; log.Add(e.GetType().Name + ": " + e.Message); }
            if (!more) { coroutines.Remove(c); return; }
            WaitForSeconds wait = c.routine.Current as WaitForSeconds;
            c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
            c.resumeFrame = frame + 1;
        }

        /// <summary>Finds a method by name on the type or its bases, public or not.</summary>
        public static MethodInfo Find(Type type, string name)
        {
            string key = type.FullName + "." + name;
            MethodInfo method;
            if (methods.TryGetValue(key, out method)) return method;
            for (Type t = type; t != null && method == null; t = t.BaseType)
                method = t.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            methods[key] = method;
            return method;
        }

        /// <summary>Calls a message on a component as Unity does: an exception is logged and the game goes on.</summary>
        public static void Call(Component part, string name, object value)
        {
            MethodInfo method = Find(part.GetType(), name);
            if (method == null) return;
            try { method.Invoke(part, method.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { log.Add(e.InnerException.GetType().Name + ": " + e.InnerException.Message); }
        }
    }
}
