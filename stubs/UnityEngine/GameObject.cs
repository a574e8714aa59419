// Stand-in for the Unity engine's object model (GameObject, Component, Transform, RectTransform,
// MonoBehaviour): what the game's scripts call, behaving as Unity does for those calls.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public Transform transform { get; }
        internal readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            // Every object here carries a RectTransform, as the UI objects of a canvas do.
            transform = new RectTransform();
            Attach(transform);
            Host.objects.Add(this);
        }

        /// <summary>Finds a live active object by name, the first one created.</summary>
        public static GameObject Find(string name) => Host.objects.Find(o => o.name == name && o.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            if (typeof(Transform).IsAssignableFrom(typeof(T))) return transform as T;
            foreach (RequireComponent need in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(need.m_Type0.IsInstanceOfType))
                    Attach((Component)System.Activator.CreateInstance(need.m_Type0));
            return (T)Attach(new T());
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour) Host.Added(behaviour);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>The object itself first, then its children depth-first in parenting order; active objects only.</summary>
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>()
        {
            if (!activeInHierarchy) return new T[0];
            return components.OfType<T>().Concat(transform.children.SelectMany(c => c.gameObject.GetComponentsInChildren<T>())).ToArray();
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
    }

    public class Transform : Component
    {
        public Transform parent { get; private set; }
        internal readonly List<Transform> children = new List<Transform>();

        public void SetParent(Transform p)
        {
            parent?.children.Remove(this);
            parent = p;
            p?.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMin;
        public Vector2 offsetMax;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the coroutine at once up to its first yield; the frame loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine) => Host.StartCoroutine(this, routine);
    }
}
