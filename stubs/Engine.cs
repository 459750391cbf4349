/*
 * Stand-in for the Unity engine's player loop: the host's part. A host registers a builder for
 * each scene, loads one, and then runs frames, taps, button presses and collisions through here.
 * There is no gravity and no collision detection: the host says which objects collide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Builds a scene's objects, by scene name.</summary>
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(MonoBehaviour behaviour, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<(Object target, float due)> destroys = new List<(Object, float)>();
        internal static float now;
        static readonly List<Button> clicks = new List<Button>();
        static string nextScene;

        /// <summary>The live objects, oldest first; prefabs are not among them.</summary>
        public static IReadOnlyList<GameObject> Objects => objects;

        /// <summary>Takes an object out of the scene, so that it serves only as an original to copy.</summary>
        public static GameObject Prefab(GameObject gameObject)
        {
            objects.Remove(gameObject);
            return gameObject;
        }

        /// <summary>Destroys every object not kept by DontDestroyOnLoad and builds the scene.</summary>
        public static void Load(string name)
        {
            objects.RemoveAll(g => !g.kept);
            Application.loadedLevelName = name;
            Console.WriteLine("scene " + name);
            Scenes[name]();
        }

        internal static void Request(string name)
        {
            if (Scenes.ContainsKey(name))
                nextScene = name;
            else
                Console.WriteLine("error: no scene named " + name);
        }

        /// <summary>Puts the mouse button down at a screen point for the next frame.</summary>
        public static void Tap(float x, float y)
        {
            Input.mousePosition = new Vector3(x, y, 0);
            Input.pending = true;
        }

        /// <summary>A tap on a button: a mouse-button-down in a frame of 1/60 s, then its onClick.</summary>
        public static void Press(Button button)
        {
            Tap(640, 360);
            clicks.Add(button);
            Frame(1 / 60f);
        }

        /// <summary>Each object's scripts get OnCollisionEnter with the other's collider.</summary>
        public static void Collide(GameObject a, GameObject b)
        {
            var colliderA = a.GetComponent<Collider>();
            var colliderB = b.GetComponent<Collider>();
            if (colliderA == null || colliderB == null || !colliderA.enabled || !colliderB.enabled)
                return;
            foreach (var script in a.components.OfType<MonoBehaviour>().ToList())
                Send(script, "OnCollisionEnter", new Collision { collider = colliderB });
            foreach (var script in b.components.OfType<MonoBehaviour>().ToList())
                Send(script, "OnCollisionEnter", new Collision { collider = colliderA });
        }

        /// <summary>Runs one frame of the given length.</summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            Input.down = Input.pending;
            Input.pending = false;
            var behaviours = objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (var b in behaviours.Where(b => !b.started && Runs(b)))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (var b in behaviours.Where(Runs))
                Send(b, "FixedUpdate");
            foreach (var b in behaviours.Where(Runs))
                Send(b, "Update");
            foreach (var button in clicks.ToList())
                button.onClick.Invoke();
            clicks.Clear();
            Input.down = false;
            while (invokes.Any(i => i.due <= now))
            {
                var next = invokes.Where(i => i.due <= now).OrderBy(i => i.due).First();
                invokes.Remove(next);
                if (objects.Contains(next.behaviour.gameObject))
                    Send(next.behaviour, next.method);
            }
            foreach (var d in destroys.Where(d => d.due <= now).ToList())
            {
                destroys.Remove(d);
                if (d.target is GameObject g)
                    Kill(g);
            }
            foreach (var body in objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Rigidbody>()).Where(r => r != null))
            {
                var z = body.transform.position.z;
                body.transform.position += body.velocity * Time.deltaTime;
                if (body.constraints == RigidbodyConstraints.FreezePositionZ)
                    body.transform.position.z = z;
            }
            if (nextScene != null)
            {
                var name = nextScene;
                nextScene = null;
                Load(name);
            }
        }

        static bool Runs(MonoBehaviour b) => objects.Contains(b.gameObject) && b.gameObject.activeInHierarchy;

        static void Kill(GameObject g)
        {
            objects.Remove(g);
            foreach (var child in objects.Where(c => c.transform.parent == g.transform).ToList())
                Kill(child);
        }

        /// <summary>Calls a script's message method, private or public, when it has one.</summary>
        internal static void Send(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
        }
    }
}
