// A plain stand-in for the Unity engine, which these machines lack: the members that the scripts
// and the start call, the frame loop, circle colliders in the x-y plane, and text for drawing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
    }

    // Rotation about z alone: the angle in degrees, as turned.
    public struct Quaternion
    {
        public Vector3 eulerAngles;
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is fixed at one sixtieth of a second here, where Unity measures it each frame.
        /// </summary>
        public static float deltaTime = 1f / 60, time;
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new Dictionary<string, float>();

        public static float GetAxis(string axisName)
        {
            // An axis that is not set gives 0 here, where Unity reports an error for an axis that
            // is not set up; values also come back raw, without Unity's smoothing.
            return axes.GetValueOrDefault(axisName);
        }
    }

    public class Object
    {
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject source = original.gameObject;
            GameObject copy = new GameObject(source.name) { tag = source.tag };
            // Each cloned behaviour keeps its source's started flag, so a copy of a started
            // behaviour gets no Start, unlike Unity, which calls Start on every new instance.
            copy.components = source.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return (T)copy.components[source.components.IndexOf(original)];
        }

        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        internal List<Component> components = new List<Component>();
        internal bool destroyed;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        public Transform transform => GetComponent<Transform>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public static GameObject Find(string name)
        {
            return Engine.scene.FirstOrDefault(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;

        // Along the object's own axes.
        public void Translate(float x, float y, float z)
        {
            double a = rotation.eulerAngles.z * Math.PI / 180;
            position.x += (float)(x * Math.Cos(a) - y * Math.Sin(a));
            position.y += (float)(x * Math.Sin(a) + y * Math.Cos(a));
            position.z += z;
        }

        public void Rotate(float x, float y, float z)
        {
            // Only z turns here, and x and y are ignored, unlike Unity.
            rotation.eulerAngles.z += z;
        }
    }

    public class Camera : Component
    {
        public float orthographicSize, aspect;
        public static Camera main => Engine.All<Camera>().FirstOrDefault();
    }

    public class SpriteRenderer : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component
    {
        public float radius;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        internal void Send(string message, params object[] args)
        {
            // Only non-public methods are found, where Unity also calls a public Start or Update.
            GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
        }
    }

    public static class Engine
    {
        public static List<GameObject> scene = new List<GameObject>();
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        internal static List<T> All<T>()
        {
            return scene.SelectMany(o => o.components).OfType<T>().ToList();
        }

        public static void Frame()
        {
            Time.time += Time.deltaTime;
            List<MonoBehaviour> behaviours = All<MonoBehaviour>();
            foreach (MonoBehaviour b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                b.Send("Start");
            }
            behaviours.ForEach(b => b.Send("Update"));
            List<Collider> colliders = All<Collider>();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider a = colliders[i], b = colliders[j];
                    float dx = a.transform.position.x - b.transform.position.x;
                    float dy = a.transform.position.y - b.transform.position.y;
                    if (dx * dx + dy * dy < (a.radius + b.radius) * (a.radius + b.radius) && now.Add((a, b)) && !touching.Contains((a, b)))
                    {
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send("OnTriggerEnter", b));
                        b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(m => m.Send("OnTriggerEnter", a));
                    }
                }
            }
            touching = now;
            scene.RemoveAll(o => o.destroyed);
        }

        public static void Draw()
        {
            All<UI.Text>().ForEach(t => Console.WriteLine(t.text));
            foreach (GameObject o in scene.Where(o => o.GetComponent<SpriteRenderer>()?.enabled == true))
            {
                Vector3 p = o.transform.position;
                Console.WriteLine(FormattableString.Invariant($"{o.name} {p.x:0.00} {p.y:0.00} {o.transform.rotation.eulerAngles.z:0}"));
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
