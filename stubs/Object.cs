// Stands in for the Unity engine: objects, components and the hierarchy, with only the members
// that src/ calls. It renders nothing, plays no sound and simulates no physics.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal virtual bool Alive()
        {
            return true;
        }

        // A destroyed object tests false, as in the engine.
        public static implicit operator bool(Object o)
        {
            return o != null && o.Alive();
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be copied here, and any other Object fails the cast, unlike
            // Unity, which also clones a component together with its object.
            GameObject copy = Copy((GameObject)original);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            copy.prefab = false;
            foreach (MonoBehaviour m in copy.GetComponentsInChildren<MonoBehaviour>())
            {
                Engine.Send(m, "Awake");
            }
            return copy;
        }

        static GameObject Copy(GameObject source)
        {
            GameObject go = new GameObject(source.name);
            go.prefab = true;
            go.tag = source.tag;
            go.activeSelf = source.activeSelf;
            go.components.Clear();
            foreach (Component c in source.components)
            {
                Component clone = (Component)c.MemberwiseClone();
                clone.gameObject = go;
                clone.Copied();
                go.components.Add(clone);
            }
            go.transform = go.GetComponent<Transform>();
            foreach (Transform child in source.transform.children)
            {
                Transform copy = Copy(child.gameObject).transform;
                copy.gameObject.prefab = false;
                copy.parent = go.transform;
                go.transform.children.Add(copy);
            }
            return go;
        }

        public static void Destroy(Object obj)
        {
            // A component fails the cast here, unlike Unity, which removes just that component at
            // the end of the frame.
            Engine.doomed.Add((GameObject)obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.Kill((GameObject)obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((GameObject)target).keep = true;
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Component> found = new List<Component>();
            foreach (GameObject g in Engine.Live())
            {
                found.AddRange(g.components.FindAll(type.IsInstanceOfType));
            }
            Array array = Array.CreateInstance(type, found.Count);
            Array.Copy(found.ToArray(), array, found.Count);
            return (Object[])array;
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool prefab, keep, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Engine.objects.Add(this);
        }

        public bool activeSelf { get; internal set; }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        // In the loaded level: not destroyed, and not a prefab nor part of one.
        internal bool inLevel
        {
            get { return !destroyed && (transform.parent == null ? !prefab : transform.parent.gameObject.inLevel); }
        }

        internal override bool Alive()
        {
            return !destroyed;
        }

        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }

        public void SetActive(bool value)
        {
            // Only the flag changes and no OnEnable or OnDisable is sent, unlike Unity.
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (inLevel && activeInHierarchy)
            {
                Engine.Send(c, "Awake");
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T);
        }

        public T GetComponentInChildren<T>() where T : Component
        {
            T[] found = GetComponentsInChildren<T>();
            return found.Length > 0 ? found[0] : null;
        }

        // The object and its descendants, skipping inactive ones, depth first.
        public T[] GetComponentsInChildren<T>() where T : Component
        {
            List<T> found = new List<T>();
            Collect(found);
            return found.ToArray();
        }

        void Collect<T>(List<T> found) where T : Component
        {
            if (!activeSelf)
            {
                return;
            }
            foreach (Component c in components)
            {
                if (c is T)
                {
                    found.Add((T)c);
                }
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Collect(found);
            }
        }

        public static GameObject Find(string name)
        {
            // A name with slashes is matched whole here, whereas Unity reads it as a path in the
            // hierarchy.
            return Engine.Newest(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // An undefined tag gives null here, unlike Unity, which throws for a tag that is not
            // defined.
            return Engine.Newest(g => g.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Engine.Live().FindAll(g => g.tag == tag).ToArray();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

        public bool active
        {
            get { return gameObject.activeSelf; }
            set { gameObject.SetActive(value); }
        }

        internal override bool Alive()
        {
            return gameObject.Alive();
        }

        // Called on a copy made by Instantiate.
        internal virtual void Copied()
        {
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public T[] GetComponentsInChildren<T>() where T : Component
        {
            return gameObject.GetComponentsInChildren<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void Copied()
        {
            started = false;
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class Transform : Component
    {
        internal Transform parent;
        internal List<Transform> children = new List<Transform>();
        Vector3 local;
        public Vector3 localScale = new Vector3(1, 1, 1);

        // A child keeps its place relative to its parent.
        public Vector3 position
        {
            // Position is the parent's plus a plain offset, and rotation and scale play no part,
            // unlike Unity's Transform.
            get { return parent == null ? local : parent.position + local; }
            set { local = parent == null ? value : value - parent.position; }
        }

        internal override void Copied()
        {
            parent = null;
            children = new List<Transform>();
        }

        public void Translate(Vector3 translation)
        {
            local = local + translation;
        }

        // The child keeps its place in the world.
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = p;
            if (p != null)
            {
                p.children.Add(this);
            }
            position = world;
        }

        public Transform FindChild(string name)
        {
            return children.Find(c => c.gameObject.name == name);
        }
    }
}
