// Stand-in for the game engine's player loop, not the engine: the scene's objects, one frame at a time
// (Start, physics, triggers, clicks, Update, coroutines, destroys, level loads). The start drives it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene;
        public static Action<string> buildScene;
        public static double time;
        internal static string levelToLoad;
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        public static void Load(string name)
        {
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            scene = name;
            buildScene(name);
        }

        public static void Frame()
        {
            time += Time.deltaTime;
            // Start is the only set-up message, sent once per behaviour on its first active frame.
            // Awake and OnEnable are never sent, unlike Unity, which calls them on load and on
            // Instantiate.
            foreach (var b in Behaviours().Where(started.Add))
                if (Call(b, "Start", null) is IEnumerator routine)
                    b.StartCoroutine(routine);
            // Bodies here only move by velocity, unlike Unity, which also applies gravity and
            // collision response.
            foreach (var go in Active().Where(o => o.rigidbody != null))
                go.transform.position += go.rigidbody.velocity * Time.deltaTime;
            Triggers();
            var camera = Active().Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            if (Input.GetMouseButtonDown(0) && camera != null
                && Physics.Raycast(camera.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
                hit.transform.gameObject.SendMessage("OnMouseDown");
            foreach (var b in Behaviours())
                Call(b, "Update", null);
            foreach (var c in coroutines.Where(c => time >= c.resumeAt).ToList())
                c.Step();
            foreach (var go in doomed)
            {
                objects.Remove(go);
                coroutines.RemoveAll(c => c.owner.gameObject == go);
            }
            doomed.Clear();
            Input.Clear();
            if (levelToLoad != null)
            {
                Console.WriteLine("level " + levelToLoad);
                var name = levelToLoad;
                levelToLoad = null;
                Load(name);
            }
        }

        internal static IEnumerable<GameObject> Active() => objects.Where(o => o.activeSelf).ToList();

        static List<MonoBehaviour> Behaviours() => Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Triggers()
        {
            var colliders = Active().Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    // A pair touches when either collider is a trigger and the spheres overlap,
                    // with no Rigidbody needed. Unity, by contrast, sends trigger messages only
                    // when one of the two has a Rigidbody, and it also sends OnTriggerExit, which
                    // is never sent here.
                    if ((a.isTrigger || b.isTrigger)
                        && Vector3.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
                        now.Add((a, b));
                }
            foreach (var (a, b) in now)
            {
                if (!touching.Contains((a, b)))
                {
                    Send(a.gameObject, "OnTriggerEnter", b);
                    Send(b.gameObject, "OnTriggerEnter", a);
                }
                Send(a.gameObject, "OnTriggerStay", b);
                Send(b.gameObject, "OnTriggerStay", a);
            }
            touching = now;
        }

        internal static void Send(GameObject go, string method, object arg)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                Call(b, method, arg);
        }

        // Like the engine's console, an exception in a script is reported and the frame goes on.
        static object Call(MonoBehaviour b, string method, object arg)
        {
            var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m?.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
                return null;
            }
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal double resumeAt;

        internal void Step()
        {
            if (!routine.MoveNext())
                Engine.coroutines.Remove(this);
            else
                resumeAt = Engine.time + (routine.Current is WaitForSeconds w ? w.seconds : 0);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name) => Engine.levelToLoad = name;
    }

    public static class Time
    {
        /// <summary>
        /// This is a fixed step of one sixtieth of a second, unlike Unity, where deltaTime is the
        /// measured length of the last frame.
        /// </summary>
        public static readonly float deltaTime = 1f / 60;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max) => random.Next(min, max);
    }
}

namespace VuforiaSamples
{
    // Nothing of the AR SDK's samples is called; this type only makes the namespace visible.
    internal class Placeholder { }
}

namespace UnityEngine.SocialPlatforms
{
    // Nothing of it is called; this type only makes the namespace visible.
    internal class Placeholder { }
}
