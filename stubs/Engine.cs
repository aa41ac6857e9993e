// Stand-in for the Unity engine (not Unity): objects, components, behaviours and the frame loop
// that calls Start, Update, OnCollisionEnter and OnGUI and loads scenes, as Unity does where the
// scripts rely on it. The host (example/) builds the scenes and feeds the input.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent;

        public void Translate(Vector3 v) => position += rotation * v;
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
    }

    public class GameObject : Object
    {
        public readonly Transform transform = new Transform();
        public string tag = "Untagged";
        /// <summary>The size of the object's collision box, centred on its position; none when null.</summary>
        public Vector3? box;
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform.gameObject = this;
            Engine.Objects.Add(this);
        }

        public string path => transform.parent == null ? name : transform.parent.gameObject.path + "/" + name;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this, name = name };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>An active object by name, or by a path of names joined by '/'.</summary>
        public static GameObject Find(string name) =>
            Engine.Objects.FirstOrDefault(o => o.activeSelf && (o.path == name || o.path.EndsWith("/" + name)));

        public static GameObject FindWithTag(string tag) => Engine.Objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
    }

    public class Collision
    {
        public GameObject gameObject;
        public ContactPoint[] contacts;
    }

    public struct ContactPoint
    {
        public Vector3 point;
    }

    /// <summary>The frame loop and the scene list; not a Unity class.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        /// <summary>The scenes loaded now, the base scene first.</summary>
        public static readonly List<string> Scenes = new List<string>();
        /// <summary>What the GUI drew in the last frame, one line a text or texture.</summary>
        public static readonly List<string> Drawn = new List<string>();
        /// <summary>The lines printed since the host last cleared it.</summary>
        public static readonly List<string> Log = new List<string>();
        /// <summary>Builds the objects of a scene by name; set by the host.</summary>
        public static Action<string> BuildScene;
        public static bool Quitting;

        internal static readonly List<(string scene, bool additive)> Pending = new List<(string, bool)>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        public static void Print(string line)
        {
            Log.Add(line);
            Console.WriteLine(line);
        }

        public static void Load(string scene, bool additive)
        {
            Print((additive ? "adds scene " : "loads scene ") + scene);
            if (!additive)
            {
                Objects.Clear();
                Scenes.Clear();
                touching.Clear();
            }
            Scenes.Add(scene);
            BuildScene(scene);
        }

        /// <summary>Calls Start on each behaviour of an active object that has not started yet.</summary>
        public static void StartNew()
        {
            foreach (MonoBehaviour b in Behaviours().Where(b => !b.started).ToList())
            {
                b.started = true;
                Send(b, "Start");
            }
        }

        public static void Frame()
        {
            StartNew();
            foreach (MonoBehaviour b in Behaviours().ToList())
                if (b.gameObject.activeSelf)
                    Send(b, "Update");
            Collide();
            Drawn.Clear();
            foreach (MonoBehaviour b in Behaviours().ToList())
                if (b.gameObject.activeSelf)
                    Send(b, "OnGUI");
            Input.Clear();
            List<(string scene, bool additive)> loads = Pending.ToList();
            Pending.Clear();
            foreach (var (scene, additive) in loads)
                Load(scene, additive);
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());

        /// <summary>Calls the named method, public or not, on a behaviour that has it, as Unity's messages do.</summary>
        public static void Send(MonoBehaviour b, string method, params object[] args)
        {
            if (!methods.TryGetValue((b.GetType(), method), out MethodInfo m))
                methods[(b.GetType(), method)] = m = b.GetType().GetMethod(method,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length)
            {
                try { m.Invoke(b, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
        }

        static void Collide()
        {
            List<GameObject> boxed = Objects.Where(o => o.activeSelf && o.box != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < boxed.Count; i++)
                for (int j = i + 1; j < boxed.Count; j++)
                {
                    GameObject a = boxed[i], c = boxed[j];
                    if (!Overlap(a, c, out Vector3 point))
                        continue;
                    now.Add((a, c));
                    if (touching.Contains((a, c)))
                        continue;
                    Hit(a, c, point);
                    Hit(c, a, point);
                }
            touching = now;
        }

        static bool Overlap(GameObject a, GameObject b, out Vector3 point)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position, sa = a.box.Value, sb = b.box.Value;
            bool overlap = true;
            float Middle(float p, float s, float q, float t)
            {
                float low = Math.Max(p - s / 2, q - t / 2), high = Math.Min(p + s / 2, q + t / 2);
                overlap &= low < high;
                return (low + high) / 2;
            }
            point = new Vector3(Middle(pa.x, sa.x, pb.x, sb.x), Middle(pa.y, sa.y, pb.y, sb.y), Middle(pa.z, sa.z, pb.z, sb.z));
            return overlap;
        }

        static void Hit(GameObject self, GameObject other, Vector3 point)
        {
            var collision = new Collision { gameObject = other, contacts = new[] { new ContactPoint { point = point } } };
            foreach (MonoBehaviour b in self.components.OfType<MonoBehaviour>().ToList())
                if (self.activeSelf)
                    Send(b, "OnCollisionEnter", collision);
        }
    }
}
