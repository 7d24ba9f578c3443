// Stand-in for Unity and ModTool; SendMessage and Time.Advance are the host's calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        private readonly List<Component> components = new List<Component>();
        public string name;
        public bool activeSelf = true;
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Only the flag changes here, while Unity also sends OnEnable or OnDisable to the object's
        /// components.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// This stub skips components that lack the method without a word, while Unity by default
        /// logs an error when nothing receives the message.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                m?.Invoke(c, value == null ? null : new[] { value });
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public string name => gameObject.name;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInParent<T>() where T : class => GetComponent<T>() ?? gameObject.transform.parent?.GetComponentInParent<T>();
    }

    public class Transform : Component
    {
        public Transform parent;
        public Transform root => parent?.root ?? this;
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Time.Run(routine);
    }

    public class Collider : Component { }

    public class AudioClip { public string name; }

    public class AudioSource : Component
    {
        public List<AudioClip> played = new List<AudioClip>();
        /// <summary>
        /// This records the clip instead of playing audio.
        /// </summary>
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    public class WaitForSeconds
    {
        internal float until;
        public WaitForSeconds(float seconds) => until = Time.time + seconds;
    }

    public static class Cursor { public static bool visible; }

    public static class Time
    {
        private static readonly List<IEnumerator> waiting = new List<IEnumerator>();
        /// <summary>
        /// Time moves only through Advance here, while Unity advances it every frame.
        /// </summary>
        public static float time;

        internal static void Run(IEnumerator routine)
        {
            if (routine.MoveNext()) waiting.Add(routine);
        }

        public static void Advance(float seconds)
        {
            time += seconds;
            foreach (IEnumerator r in waiting.Where(r => !(r.Current is WaitForSeconds w) || w.until <= time).ToArray())
            {
                waiting.Remove(r);
                Run(r);
            }
        }
    }
}

namespace ModTool.Interface
{
    public class ModBehaviour : UnityEngine.MonoBehaviour { }
}
