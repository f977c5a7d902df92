// Stand-in for Unity's UnityEngine.Object, GameObject, Transform and Component: plain objects that
// keep their state, so the host can walk the active tree. Nothing is drawn.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Only unlinks a GameObject from its parent or the root list, at once; Unity destroys at
        /// the end of the frame, and destroys Components too.
        /// </summary>
        public static void Destroy(Object obj)
        {
            (obj as GameObject)?.transform.Detach();
        }
    }

    public struct Vector3
    {
        public float x, y, z;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public readonly Transform transform;
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform(this);
            roots.Add(this);
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>The first active GameObject with that name, as Unity finds it.</summary>
        public static GameObject Find(string name)
        {
            IEnumerable<GameObject> all(GameObject go) =>
                new[] { go }.Concat(go.transform.children.Where(t => t.gameObject.activeSelf).SelectMany(t => all(t.gameObject)));
            return roots.Where(r => r.activeSelf).SelectMany(all).FirstOrDefault(go => go.name == name);
        }
    }

    public class Transform
    {
        public readonly GameObject gameObject;
        internal readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public Vector3 position;
        public int childCount => children.Count;

        internal Transform(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// worldPositionStays is ignored and position is left as it is; in Unity, true keeps the
        /// world position.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            Detach();
            parent = newParent;
            if (parent == null)
            {
                GameObject.roots.Add(gameObject);
            }
            else
            {
                parent.children.Add(this);
            }
        }

        internal void Detach()
        {
            parent?.children.Remove(this);
            GameObject.roots.Remove(gameObject);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Canvas : Component
    {
        public int sortingOrder;
    }
}
