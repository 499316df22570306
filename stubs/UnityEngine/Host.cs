// Stand-in for the Unity engine (not rebuilt): the player loop that Unity runs around the scripts, and the
// host side that example/ and tests/ drive: frames at 50 a second, the scene builder, input and a reset.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Host
    {
        public const float Step = 0.02f;

        /// <summary>Builds the named scene's objects; LoadLevel calls it.</summary>
        public static System.Action<string> Builder;
        public static bool Quitting;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string loading;
        static int frame;
        static readonly List<Timer> timers = new List<Timer>();
        static readonly Dictionary<GameObject, double> doomed = new Dictionary<GameObject, double>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(System.Type, string), MethodInfo> methods = new Dictionary<(System.Type, string), MethodInfo>();

        class Timer
        {
            public MonoBehaviour owner;
            public string method;
            public IEnumerator routine;
            public double due;
            public int frame;
        }

        public static void Reset()
        {
            foreach (GameObject g in objects.ToArray()) Remove(g);
            timers.Clear();
            doomed.Clear();
            touching.Clear();
            PlayerPrefs.ints.Clear();
            Input.acceleration = new Vector3();
            Time.timeScale = 1f;
            Time.now = 0;
            Random.generator = new System.Random(1);
            Social.Active = new Local();
            Quitting = false;
            loading = null;
        }

        /// <summary>Destroys every object not kept, then builds the scene.</summary>
        public static void Load(string scene)
        {
            foreach (GameObject g in objects.ToArray())
            {
                if (!g.kept && g.transform.parent == null) Remove(g);
            }
            Application.loadedLevelName = scene;
            Builder(scene);
        }

        public static void Run(float seconds)
        {
            for (int i = (int)System.Math.Round(seconds / Step); i > 0 && !Quitting; i--) Frame();
        }

        /// <summary>One frame with a finger at a screen point.</summary>
        public static void Touch(Vector2 screenPoint, TouchPhase phase)
        {
            Input.current = new[] { new Touch { position = screenPoint, phase = phase } };
            Frame();
        }

        /// <summary>One frame with a key pressed or released.</summary>
        public static void Press(KeyCode key, bool down)
        {
            if (down) Input.down = key; else Input.up = key;
            Frame();
        }

        public static void Tilt(float x)
        {
            Input.acceleration = new Vector3(x, 0f, 0f);
        }

        public static List<GameObject> Active()
        {
            return objects.Where(g => g.activeInHierarchy).ToList();
        }

        public static void Frame()
        {
            if (Quitting) return;
            frame++;
            Time.now += Time.deltaTime;
            List<MonoBehaviour> all = Behaviours();
            foreach (MonoBehaviour b in all)
            {
                // Awake and Start wait for the next frame here, unlike Unity, which calls Awake as
                // soon as an active object's component is created or its scene loads.
                if (!b.awoken && b.gameObject.activeInHierarchy) { b.awoken = true; Call(b, "Awake"); }
            }
            foreach (MonoBehaviour b in all)
            {
                if (b.awoken && !b.started && b.gameObject.activeInHierarchy) { b.started = true; Call(b, "Start"); }
            }
            // FixedUpdate runs once per frame even when Time.timeScale is 0. Unity instead runs it
            // once per fixed step of scaled time, so not at all while the scale is 0.
            Each(all, "FixedUpdate");
            Physics();
            Each(all, "Update");
            foreach (Timer t in timers.ToArray())
            {
                if (!t.owner || (t.routine != null && !t.owner.gameObject.activeInHierarchy)) timers.Remove(t);
                else if (t.frame < frame && Time.now >= t.due - 1e-4)
                {
                    timers.Remove(t);
                    if (t.routine == null) Call(t.owner, t.method); else Resume(t.owner, t.routine);
                }
            }
            Each(all, "LateUpdate");
            foreach (GameObject g in doomed.Keys.ToArray())
            {
                if (Time.now >= doomed[g] - 1e-4) { doomed.Remove(g); Remove(g); }
            }
            if (loading != null)
            {
                string scene = loading;
                loading = null;
                Load(scene);
            }
            Input.current = new Touch[0];
            Input.down = Input.up = KeyCode.None;
        }

        internal static void Schedule(MonoBehaviour owner, string method, IEnumerator routine, float delay)
        {
            timers.Add(new Timer { owner = owner, method = method, routine = routine, due = Time.now + delay, frame = frame });
        }

        /// <summary>Runs a coroutine up to its next yield: null waits a frame, WaitForSeconds its game time.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                Schedule(owner, null, routine, wait == null ? 0f : wait.seconds);
            }
        }

        internal static void Destroy(GameObject g, float t)
        {
            doomed[g] = Time.now + t;
        }

        static void Remove(GameObject g)
        {
            g.transform.parent = null;
            foreach (Transform child in g.transform.children.ToArray()) Remove(child.gameObject);
            foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().Where(b => b.awoken)) Call(b, "OnDestroy");
            g.destroyed = true;
            objects.Remove(g);
        }

        static List<MonoBehaviour> Behaviours()
        {
            return objects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
        }

        internal static IEnumerable<Collider2D> Colliders()
        {
            return objects.SelectMany(g => g.components.OfType<Collider2D>()).ToList();
        }

        /// <summary>Behaviours added during the frame are not started yet, so one list serves the whole frame.</summary>
        static void Each(List<MonoBehaviour> all, string message)
        {
            foreach (MonoBehaviour b in all)
            {
                if (b.started && b.gameObject.activeInHierarchy) Call(b, message);
            }
        }

        /// <summary>Calls a method by name, public or private, with the argument if it takes one.</summary>
        internal static bool Call(MonoBehaviour b, string name, object argument = null)
        {
            MethodInfo m;
            if (!methods.TryGetValue((b.GetType(), name), out m))
            {
                m = methods[(b.GetType(), name)] = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            }
            if (m == null) return false;
            try
            {
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
            return true;
        }

        /// <summary>Moves each active body, then tells both sides of each box that starts, keeps or stops overlapping.</summary>
        static void Physics()
        {
            IEnumerable<Collider2D> colliders = Colliders();
            foreach (Rigidbody2D body in objects.SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList())
            {
                if (body.gameObject.activeInHierarchy)
                {
                    // Bodies only fall here. Solid contacts are reported but never stop or push a
                    // body, unlike Unity's physics, which resolves them. Gravity is fixed at 9.81
                    // rather than read from a physics setting.
                    body.fall += 9.81f * body.gravityScale * Time.deltaTime;
                    body.transform.position -= new Vector3(0f, body.fall * Time.deltaTime, 0f);
                }
                Collider2D a = body.GetComponent<Collider2D>();
                if (a == null) continue;
                foreach (Collider2D b in colliders)
                {
                    if (b == a) continue;
                    bool now = a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy && a.Holds(b.transform.position, b.size);
                    bool was = touching.Contains((a, b));
                    if (now && !was) touching.Add((a, b));
                    if (!now && was) touching.Remove((a, b));
                    if (now || was) Contact(a, b, !was ? "Enter" : now ? "Stay" : "Exit");
                }
            }
        }

        static void Contact(Collider2D a, Collider2D b, string phase)
        {
            bool trigger = a.isTrigger || b.isTrigger;
            foreach ((Collider2D to, Collider2D other) in new[] { (a, b), (b, a) })
            {
                if (!to.gameObject.activeInHierarchy) continue;
                if (trigger) to.gameObject.SendMessage("OnTrigger" + phase + "2D", other, SendMessageOptions.DontRequireReceiver);
                else to.gameObject.SendMessage("OnCollision" + phase + "2D", new Collision2D(other), SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
