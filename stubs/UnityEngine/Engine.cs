// Stand-in for the Unity engine, not Unity itself: the player loop, time, input, physics and coroutines.
// The host registers the scenes, loads the first one and runs frames; nothing is drawn or heard.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public float until;
            public int frame;
        }

        internal static readonly List<(GameObject obj, float at)> destroys = new();
        static readonly List<Routine> routines = new();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new();
        static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new();
        static int frame;

        // A little slack for the rounding in times added up from 0.02 s steps.
        static bool Due(float at) => Time.time + 0.001f >= at;

        public static void Run(float seconds)
        {
            for (int n = (int)MathF.Round(seconds / 0.02f); n > 0; n--) Frame();
        }

        public static void Frame()
        {
            frame++;
            // Every frame advances a fixed 0.02 s scaled by timeScale, unlike Unity, whose
            // deltaTime follows real frame time. FixedUpdate and physics below run exactly once
            // per frame, rather than on Unity's own fixed timestep.
            Time.deltaTime = 0.02f * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var m in Scripts()) if (Runs(m) && !m.started) { m.started = true; Send(m, "Start"); }
            if (Time.timeScale > 0)
            {
                foreach (var m in Scripts()) if (Runs(m) && m.started) Send(m, "FixedUpdate");
                Physics();
            }
            foreach (var m in Scripts()) if (Runs(m) && m.started) Send(m, "Update");
            routines.RemoveAll(r => !r.owner);
            foreach (var r in routines.ToList()) if (r.frame < frame && Due(r.until)) Step(r);
            foreach (var d in destroys.Where(d => Due(d.at)).ToList())
            {
                destroys.Remove(d);
                if (d.obj) d.obj.Kill();
            }
            Input.down.Clear();
            if (SceneManager.pending >= 0) Load(SceneManager.pending);
        }

        // Destroys every object of the scene that is open and builds the one at this index of the build list.
        public static void Load(int index)
        {
            SceneManager.pending = -1;
            foreach (var g in GameObject.all.ToList()) if (g) g.Kill();
            destroys.Clear();
            routines.Clear();
            touching.Clear();
            SceneManager.active = index;
            SceneManager.buildList[index].build();
        }

        static List<MonoBehaviour> Scripts() => GameObject.all.SelectMany(g => g.parts.OfType<MonoBehaviour>()).ToList();
        static bool Runs(MonoBehaviour m) => m.enabled && !m.destroyed && m.gameObject.activeInHierarchy;

        internal static void Send(MonoBehaviour m, string message, params object[] args)
        {
            var key = (m.GetType(), message);
            if (!messages.TryGetValue(key, out var method))
                messages[key] = method = m.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try { method?.Invoke(m, args); }
            catch (TargetInvocationException e) { Report(e.InnerException, m, message); }
        }

        // Logged with the script and message it came from; the frame goes on.
        static void Report(Exception e, MonoBehaviour m, string message) =>
            Console.WriteLine($"{e.GetType().Name} in {m.GetType().Name}.{message}: {e.Message}");

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) => Step(new Routine { owner = owner, steps = steps });
        internal static void StopCoroutines(MonoBehaviour owner) => routines.RemoveAll(r => r.owner == owner);

        static void Step(Routine r)
        {
            routines.Remove(r);
            try
            {
                if (!r.steps.MoveNext()) return;
            }
            catch (Exception e)
            {
                Report(e, r.owner, "coroutine");
                return;
            }
            r.until = r.steps.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            r.frame = frame;
            routines.Add(r);
        }

        static void Physics()
        {
            var live = GameObject.all.Where(g => g.activeInHierarchy).ToList();
            foreach (var g in live) g.GetComponent<Rigidbody2D>()?.Step(Time.deltaTime);
            var boxes = live.SelectMany(g => g.parts.OfType<BoxCollider2D>()).Where(b => b.enabled).ToList();
            var now = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                    if (boxes[i].Overlaps(boxes[j])) now.Add((boxes[i], boxes[j]));
            var begun = now.Except(touching).ToList();
            touching = now;
            // Both objects get OnTriggerEnter2D for each pair of enabled boxes that begins to
            // overlap, with no trigger flag or Rigidbody2D needed. Unity sends it only when a
            // trigger collider and a rigidbody are involved.
            foreach (var (a, b) in begun)
            {
                Trigger(a.gameObject, b);
                Trigger(b.gameObject, a);
            }
        }

        static void Trigger(GameObject g, Collider2D other)
        {
            foreach (var m in g.GetComponents<MonoBehaviour>()) Send(m, "OnTriggerEnter2D", other);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public struct Touch
    {
        public Vector2 position;
    }

    // Set by the host: the axes held, the buttons pressed for the coming frame, the fingers and the tilt.
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new();
        public static readonly HashSet<string> down = new();
        public static readonly List<Touch> touches = new();
        public static Vector3 acceleration;

        public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
        public static bool GetButtonDown(string buttonName) => down.Contains(buttonName);
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Screen
    {
        public static int width = 800;
    }
}
