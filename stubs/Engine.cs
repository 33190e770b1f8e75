// Stands in for the Unity engine: the engine's own part that the start and the tests drive (levels,
// steps, presses and contacts). It is not the engine's API, and it renders nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<GameObject> doomed = new List<GameObject>();
        static Dictionary<string, Action> levels = new Dictionary<string, Action>();
        static double clock;
        internal static bool pressed;

        // An empty engine: no objects, no saved values, time at zero.
        public static void Reset()
        {
            foreach (GameObject g in objects)
            {
                g.destroyed = true;
            }
            objects.Clear();
            doomed.Clear();
            PlayerPrefs.DeleteAll();
            clock = 0;
            Time.time = 0;
            Time.timeScale = 1;
            pressed = false;
        }

        // Registers the builder that Application.LoadLevel(name) runs.
        public static void Level(string name, Action build)
        {
            levels[name] = build;
        }

        // Keeps the object and its children out of the level, for Instantiate to copy.
        public static GameObject Prefab(GameObject g)
        {
            g.prefab = true;
            return g;
        }

        internal static void Load(string name)
        {
            foreach (GameObject g in objects.ToArray())
            {
                if (g.transform.parent == null && !g.keep)
                {
                    Kill(g);
                }
            }
            Application.loadedLevelName = name;
            levels[name]();
        }

        internal static List<GameObject> Live()
        {
            return objects.FindAll(g => g.inLevel && g.activeInHierarchy);
        }

        internal static GameObject Newest(Predicate<GameObject> match)
        {
            return Live().FindLast(match);
        }

        internal static void Kill(GameObject g)
        {
            if (g.transform.parent != null)
            {
                g.transform.parent.children.Remove(g.transform);
            }
            Remove(g);
        }

        static void Remove(GameObject g)
        {
            g.destroyed = true;
            objects.Remove(g);
            foreach (Transform child in g.transform.children)
            {
                Remove(child.gameObject);
            }
        }

        // One frame: Start where it is due, Update, OnGUI, then the destroys.
        public static void Step()
        {
            List<MonoBehaviour> scripts = Scripts();
            StartDue(scripts);
            foreach (string message in new[] { "Update", "OnGUI" })
            {
                foreach (MonoBehaviour m in scripts)
                {
                    if (m.started && Running(m))
                    {
                        Send(m, message);
                    }
                }
            }
            foreach (GameObject g in doomed.ToArray())
            {
                Kill(g);
            }
            doomed.Clear();
            // Scripts made during the frame start before the next contact or press.
            StartDue(Scripts());
            pressed = false;
            clock += Time.timeScale / 60.0;
            Time.time = (float)clock;
        }

        static List<MonoBehaviour> Scripts()
        {
            List<MonoBehaviour> scripts = new List<MonoBehaviour>();
            foreach (GameObject g in Live())
            {
                foreach (Component c in g.components)
                {
                    if (c is MonoBehaviour)
                    {
                        scripts.Add((MonoBehaviour)c);
                    }
                }
            }
            return scripts;
        }

        static bool Running(MonoBehaviour m)
        {
            return m && m.enabled && m.gameObject.inLevel && m.gameObject.activeInHierarchy;
        }

        static void StartDue(List<MonoBehaviour> scripts)
        {
            foreach (MonoBehaviour m in scripts)
            {
                if (!m.started && Running(m))
                {
                    m.started = true;
                    Send(m, "Start");
                }
            }
        }

        // A press on the object: Input.GetMouseButtonDown(0) holds until the next step ends, and
        // OnMouseDown goes to its scripts. False where the press does not reach it.
        public static bool Press(GameObject g)
        {
            Collider2D collider = g.GetComponent<Collider2D>();
            if (!g.inLevel || !g.activeInHierarchy || (collider && !collider.enabled))
            {
                return false;
            }
            pressed = true;
            foreach (Component c in g.components.ToArray())
            {
                Send(c, "OnMouseDown");
            }
            return true;
        }

        // A trigger contact: OnTriggerEnter2D to the scripts of each, with the other's collider.
        public static void Trigger(GameObject a, GameObject b)
        {
            Contact(a, b, false);
        }

        // A collision contact: OnCollisionEnter2D to the scripts of each.
        public static void Collide(GameObject a, GameObject b)
        {
            Contact(a, b, true);
        }

        static void Contact(GameObject a, GameObject b, bool solid)
        {
            Collider2D ca = a.GetComponent<Collider2D>(), cb = b.GetComponent<Collider2D>();
            if (!ca || !cb || !ca.enabled || !cb.enabled)
            {
                return;
            }
            Deliver(a, cb, solid);
            Deliver(b, ca, solid);
        }

        static void Deliver(GameObject to, Collider2D other, bool solid)
        {
            foreach (Component c in to.components.ToArray())
            {
                Send(c, solid ? "OnCollisionEnter2D" : "OnTriggerEnter2D", solid ? new Collision2D() : other);
            }
        }

        // The engine finds its messages by name, private ones too. A script's exception is logged
        // and the frame goes on, as in the engine.
        internal static void Send(Component c, string message, params object[] args)
        {
            MethodInfo method = c.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (c is MonoBehaviour && method != null)
            {
                try
                {
                    method.Invoke(c, args);
                }
                catch (TargetInvocationException e)
                {
                    Console.Error.WriteLine(e.InnerException);
                }
            }
        }
    }
}
