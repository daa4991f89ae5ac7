// Stand-in for the Unity engine's objects, components and frame loop: not Unity, only the members
// the game's scripts call, so that they run outside the engine. Messages (Awake, OnEnable, Start,
// Update, OnDestroy) are called by name as Unity does; no scene is loaded, Destroy acts at once.
// MonoBehaviour.RunFrame(deltaTime) is this stand-in's own call: it runs one frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        public static Object Instantiate(Object original)
        {
            // Makes a new, empty GameObject named after the original plus (Clone) and copies
            // nothing; Unity's Instantiate copies the original with its components and children.
            return new GameObject(original.name + "(Clone)");
        }

        public static void Destroy(Object obj)
        {
            DestroyImmediate(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            GameObject go = obj as GameObject;
            Component[] parts = go != null ? go.components.ToArray() : new Component[] { (Component)obj };
            foreach (Component c in parts)
            {
                Send(c, "OnDestroy");
            }
            foreach (Component c in parts)
            {
                c.destroyed = true;
            }
            if (go != null)
            {
                go.destroyed = true;
                GameObject.live.Remove(go);
            }
        }

        /// <summary>
        /// Does nothing here; Unity marks the target so that its root object survives a scene load.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in GameObject.live)
            {
                found.Add(go);
                found.AddRange(go.components);
            }
            found.RemoveAll(o => o.destroyed || !type.IsInstanceOfType(o));
            Object[] result = (Object[])Array.CreateInstance(type, found.Count);
            found.CopyTo(result);
            return result;
        }

        // Calls the parameterless method of that name, private or on a base class, if there is one.
        internal static object Send(object target, string message)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> live = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            live.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            Send(c, "Awake");
            if (c)
            {
                Send(c, "OnEnable");
            }
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return (T)components.Find(c => c is T && !c.destroyed);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public Collider collider
        {
            get { return gameObject.GetComponent<Collider>(); }
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class Collider : Component
    {
    }

    public class BoxCollider : Collider
    {
        public Vector3 size;
        public Vector3 center;
    }

    public class MonoBehaviour : Component
    {
        static List<KeyValuePair<MonoBehaviour, IEnumerator>> routines = new List<KeyValuePair<MonoBehaviour, IEnumerator>>();
        bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                routines.Add(new KeyValuePair<MonoBehaviour, IEnumerator>(this, routine));
            }
        }

        // Stand-in only: one frame. Start before a behaviour's first Update, then every Update, then
        // each coroutine started before this frame resumes once.
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            KeyValuePair<MonoBehaviour, IEnumerator>[] waiting = routines.ToArray();
            routines.Clear();
            foreach (MonoBehaviour b in FindObjectsOfType(typeof(MonoBehaviour)))
            {
                if (b && !b.started)
                {
                    b.started = true;
                    IEnumerator routine = Send(b, "Start") as IEnumerator;
                    if (routine != null)
                    {
                        b.StartCoroutine(routine);
                    }
                }
            }
            foreach (MonoBehaviour b in FindObjectsOfType(typeof(MonoBehaviour)))
            {
                if (b && b.started)
                {
                    Send(b, "Update");
                }
            }
            foreach (KeyValuePair<MonoBehaviour, IEnumerator> r in waiting)
            {
                // The yielded value is never looked at, so every yield, a wait included, resumes
                // after one frame; Unity honors yield instructions such as WaitForSeconds.
                if (r.Key && r.Value.MoveNext())
                {
                    routines.Add(r);
                }
            }
        }
    }
}
