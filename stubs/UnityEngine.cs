// A plain stand-in for the Unity engine, which is not rebuilt: only the members that src/ and
// example/ call, and the engine's rules that the scripts rely on.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        // As in the engine, a destroyed Object equals null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(a, b) || Dead(a) && Dead(b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject();
            copy.components.Clear();
            foreach (Component component in original.components)
            {
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                copy.components.Add(clone);
            }
            copy.transform = copy.GetComponent<Transform>();
            return copy;
        }

        /// <summary>
        /// Unity destroys at the end of the frame; here the object and its components count as
        /// destroyed and leave the live list at once.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            obj.components.ForEach(c => c.destroyed = true);
            GameObject.live.Remove(obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object => GameObject.live.SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component { }
    public class MonoBehaviour : Behaviour { }
    public class Collider : Component { }
    public class Collider2D : Component { }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        /// <summary>
        /// worldPositionStays is ignored and position is untouched; in Unity, false keeps the local
        /// position, which moves the object in the world.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays) => parent = newParent;
        public void Translate(Vector3 translation) => position = position + translation;
    }

    public class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public Transform transform;
        bool started;

        public GameObject()
        {
            transform = AddComponent<Transform>();
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, params object[] args)
        {
            BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (Component component in components.ToArray())
            {
                component.GetType().GetMethod(methodName, flags)?.Invoke(component, args);
            }
        }

        // One frame: Start once on each new object, then Update on every live one.
        public static void RunFrame()
        {
            GameObject[] objects = live.ToArray();
            foreach (GameObject o in objects.Where(o => !o.started))
            {
                o.started = true;
                o.SendMessage("Start");
            }
            foreach (GameObject o in objects.Where(o => !o.destroyed))
            {
                o.SendMessage("Update");
            }
        }

        public static void ClearScene()
        {
            live.Clear();
            Resources.prefabs.Clear();
        }
    }

    public static class Resources
    {
        internal static List<(string folder, GameObject prefab)> prefabs = new List<(string, GameObject)>();

        // A prefab is not live and gets no frames.
        public static void Add(string folder, GameObject prefab)
        {
            GameObject.live.Remove(prefab);
            prefabs.Add((folder, prefab));
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            return prefabs.Where(p => p.folder == path).Select(p => p.prefab).OfType<T>().ToArray();
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    /// <summary>
    /// A fixed step; Unity's deltaTime is the measured length of the last frame.
    /// </summary>
    public static class Time { public static float deltaTime = 0.02f; }

    /// <summary>
    /// Writable here; in Unity mousePosition is read-only and comes from the real pointer.
    /// </summary>
    public static class Input { public static Vector3 mousePosition; }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
}

namespace UnityEngine.UI
{
    /// <summary>
    /// value is not clamped here; a Unity Slider keeps it between minValue and maxValue.
    /// </summary>
    public class Slider : MonoBehaviour { public float value; }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public class EventTrigger : MonoBehaviour
    {
        public virtual void OnDrag(PointerEventData eventData) { }
        public virtual void OnEndDrag(PointerEventData eventData) { }
    }
}

namespace UnityEngine.Events { }
