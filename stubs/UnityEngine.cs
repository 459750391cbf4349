/*
 * Stand-in for the Unity engine: the members that the game's scripts call, kept plain. Objects,
 * components, transforms, bodies and sounds hold their state here; Engine.cs runs the frames.
 * Nothing is drawn: a sound, a link or a scene load is one line on standard output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj, float t = 0f)
        {
            // Unlike Unity, where destroying a component removes just that component, Engine.Frame
            // here acts only on GameObject targets, so a component passed in stays attached; a
            // GameObject goes with its children once now reaches the due time.
            Engine.destroys.Add((obj, Engine.now + t));
        }

        /// <summary>
        /// Copies the original's components onto a new live object; fields that pointed at the
        /// original or its components point at the copy's.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var from = (GameObject)original;
            var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
            var map = new Dictionary<object, object> { [from] = copy, [from.transform] = copy.transform };
            // Unlike Unity, which clones the whole hierarchy, only this object's own components
            // are copied; its children are not, and the copy has no parent.
            foreach (var c in from.components.Where(c => !(c is Transform)))
            {
                var clone = (Component)c.MemberwiseClone();
                map[c] = clone;
                copy.components.Add(clone);
            }
            foreach (var c in copy.components)
                for (var t = c.GetType(); t != typeof(Object); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is object v && map.TryGetValue(v, out var to))
                            f.SetValue(c, to);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in copy.components.ToList())
                Engine.Send(c, "Awake");
            return copy;
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).kept = true;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal bool active = true;
        internal bool kept;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
            transform = AddComponent<Transform>();
        }

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only the flag changes; unlike Unity, no OnEnable or OnDisable message is sent.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            components.Add(c);
            // Awake is sent whenever the object is live, even inactive, unlike Unity, which holds
            // Awake back until the object is active; an object taken out by Engine.Prefab gets
            // none until a copy is made.
            if (Engine.objects.Contains(this))
                Engine.Send(c, "Awake");
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>The newest live, active object of that name.</summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.LastOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            var own = GetComponent<T>();
            if (own != null)
                return own;
            foreach (var g in Engine.objects.Where(g => g.transform.parent == transform && g.activeInHierarchy))
            {
                var found = g.transform.GetComponentInChildren<T>();
                if (found != null)
                    return found;
            }
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.now + time));
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public void Rotate(Vector3 axis, float angle)
        {
            rotation *= Quaternion.AngleAxis(angle, axis);
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static Quaternion identity => new Quaternion { w = 1 };

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            var length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            var half = angle * (float)Math.PI / 360f;
            var s = (float)Math.Sin(half) / length;
            return new Quaternion { x = axis.x * s, y = axis.y * s, z = axis.z * s, w = (float)Math.Cos(half) };
        }

        /// <summary>As in Unity: z first, then x, then y.</summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion
        {
            x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
            w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z
        };

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            var t = new Vector3(q.y * v.z - q.z * v.y, q.z * v.x - q.x * v.z, q.x * v.y - q.y * v.x) * 2;
            return v + t * q.w + new Vector3(q.y * t.z - q.z * t.y, q.z * t.x - q.x * t.z, q.x * t.y - q.y * t.x);
        }
    }

    public struct Ray
    {
        public Vector3 direction;
    }

    public class Camera : Component
    {
        /// <summary>The Camera on the object tagged MainCamera.</summary>
        public static Camera main => Engine.objects.LastOrDefault(g => g.tag == "MainCamera" && g.activeInHierarchy)?.GetComponent<Camera>();

        /// <summary>A 1280×720 screen with a 60° vertical field of view.</summary>
        public Ray ScreenPointToRay(Vector3 pos)
        {
            // Unlike Unity, the ray has no origin and the screen is fixed: k maps 360 pixels to
            // tan 30°, so (640, 720) gives a direction 30° above the camera's forward.
            var k = (float)Math.Tan(Math.PI / 6) / 360f;
            var d = new Vector3((pos.x - 640) * k, (pos.y - 360) * k, 1);
            var length = (float)Math.Sqrt(d.x * d.x + d.y * d.y + 1);
            return new Ray { direction = transform.rotation * (d * (1 / length)) };
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool pending, down;

        /// <summary>
        /// Only the left button (0) is ever down here; Unity also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
    }

    public static class Time
    {
        public static float deltaTime;
        public static float timeScale = 1f;
    }

    public static class Physics
    {
        /// <summary>
        /// Left at zero here, while Unity starts it at (0, -9.81, 0); Engine.Frame moves bodies by
        /// velocity alone.
        /// </summary>
        public static Vector3 gravity;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>As in Unity, the upper bound is excluded.</summary>
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Application
    {
        /// <summary>Lasts between runs; tests point it at a temporary folder.</summary>
        public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Assembly-CSharp")).FullName;
        public static string loadedLevelName = "";

        public static void LoadLevel(string name) => Engine.Request(name);

        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public RigidbodyConstraints constraints;

        /// <summary>The plain form adds force × 0.02 s, one fixed step, for a body of mass 1.</summary>
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force)
        {
            velocity += new Vector3(x, y, z) * (mode == ForceMode.VelocityChange ? 1f : 0.02f);
        }
    }

    public enum RigidbodyConstraints { None, FreezePositionZ }

    public enum ForceMode { Force, VelocityChange }

    public class Collision
    {
        public Collider collider;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider { }

    public class SphereCollider : Collider { }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
    }

    public class LineRenderer : Renderer
    {
        public Vector3[] ends = new Vector3[2];

        // Nothing is drawn here, so the width changes nothing.
        public void SetWidth(float start, float end) { }

        public void SetPosition(int index, Vector3 position) => ends[index] = position;
    }

    public class Material : Object { }

    public class Sprite : Object { }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("sound " + gameObject.name + " play");
        public void Stop() => Console.WriteLine("sound " + gameObject.name + " stop");
        public void Pause() => Console.WriteLine("sound " + gameObject.name + " pause");
    }

    public class SerializeField : Attribute { }

    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds) { }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var call in listeners.ToList())
                call();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.Request(sceneName);
    }
}
