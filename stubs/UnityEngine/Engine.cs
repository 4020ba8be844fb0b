// Stand-in for the Unity engine: the player's frame loop, which Unity itself runs. It builds the
// scenes the program registers and sends the scripts their messages, in steps of 0.02 s of game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const double Step = 0.02;
        public static string scene { get; private set; }
        public static double time => frame * Step;
        static int frame;
        internal static string pending;
        internal static readonly List<GameObject> objects = new List<GameObject>();
        public static IReadOnlyList<GameObject> Objects => objects;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(MonoBehaviour owner, IEnumerator body, double wake)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
        static readonly Dictionary<Object, double> destroys = new Dictionary<Object, double>();
        static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>Names a scene and the code that builds it, as a scene file would.</summary>
        public static void AddScene(string name, Action build) => scenes[name] = build;

        /// <summary>A new run: the saved settings are read, the first scene is built and its first frame runs.</summary>
        public static void Start(string firstScene)
        {
            PlayerPrefs.Load();
            frame = 0;
            pending = firstScene;
            Frame();
        }

        public static void Run(double seconds)
        {
            for (var end = time + seconds - Step / 2; time < end;) Frame();
        }

        public static void Frame()
        {
            if (pending != null) Build();
            foreach (var m in Live(m => !m.awoken)) { m.awoken = true; Send(m, "Awake"); }
            foreach (var m in Live(m => !m.started)) { m.started = true; Send(m, "Start"); }
            foreach (var m in Live(m => m.started)) Send(m, "FixedUpdate");
            Overlaps();
            foreach (var m in Live(m => m.started)) Send(m, "Update");
            foreach (var r in routines.Where(r => r.wake <= time).ToList())
                if (routines.Remove(r)) Resume(r.owner, r.body);
            foreach (var d in destroys.Where(d => d.Value <= time).ToList())
            {
                destroys.Remove(d.Key);
                if (d.Key is GameObject go && objects.Remove(go)) StopCoroutines(go);
            }
            frame++;
        }

        static void Build()
        {
            if (!scenes.ContainsKey(pending))
            {
                // As in Unity, an unknown scene is logged and the current one stays.
                Console.WriteLine("Scene '" + pending + "' is not in the build.");
                pending = null;
                return;
            }
            objects.Clear();
            routines.Clear();
            destroys.Clear();
            touching.Clear();
            scene = pending;
            pending = null;
            scenes[scene]();
        }

        /// <summary>The scripts of active objects that pass the test, each checked when its turn comes.</summary>
        static IEnumerable<MonoBehaviour> Live(Func<MonoBehaviour, bool> test) =>
            objects.ToList().SelectMany(o => o.components.ToList()).OfType<MonoBehaviour>()
                .Where(m => m.gameObject.activeSelf && test(m));

        static void Send(MonoBehaviour m, string message, params object[] args)
        {
            var key = (m.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                method?.Invoke(m, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                // As in Unity, the error is logged and the other scripts go on.
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }

        /// <summary>OnTriggerEnter2D goes to both objects when two active boxes begin to overlap.</summary>
        static void Overlaps()
        {
            var boxes = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (var i = 0; i < boxes.Count; i++)
                for (var j = i + 1; j < boxes.Count; j++)
                {
                    Collider2D a = boxes[i], b = boxes[j];
                    Vector3 p = a.transform.position, q = b.transform.position;
                    if (Math.Abs(p.x - q.x) * 2 >= a.size.x + b.size.x || Math.Abs(p.y - q.y) * 2 >= a.size.y + b.size.y) continue;
                    now.Add((a, b));
                    if (touching.Contains((a, b))) continue;
                    foreach (var m in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter2D", b);
                    foreach (var m in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(m, "OnTriggerEnter2D", a);
                }
            touching = now;
        }

        /// <summary>Runs a coroutine up to its next yield; the rest waits for the next frame, or a WaitForSeconds' time.</summary>
        internal static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext()) routines.Add((owner, body, time + ((body.Current as WaitForSeconds)?.seconds ?? Step / 2)));
        }

        internal static void StopCoroutines(GameObject go) => routines.RemoveAll(r => r.owner.gameObject == go);

        internal static void Destroy(Object obj, float t) =>
            destroys[obj] = Math.Min(destroys.TryGetValue(obj, out var at) ? at : double.MaxValue, time + t);
    }
}
