// Stand-in for the game engine's object model (UnityEngine.Object, GameObject, Component, Behaviour, MonoBehaviour).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId = 1;
        readonly int id = nextId++;
        internal bool destroyed;
        string objName = string.Empty;

        public virtual string name { get { return objName; } set { objName = value; } }
        /// <summary>
        /// Only the name is returned; Unity's Object.ToString adds the type in parentheses after
        /// the name.
        /// </summary>
        public override string ToString() { return name; }
        public override bool Equals(object o) { return ReferenceEquals(this, o) || (o == null && destroyed); }
        public override int GetHashCode() { return id; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
        public static bool operator ==(Object a, Object b) { return IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b); }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public static void Destroy(Object o) { World.Destroy(o, 0); }
        public static void Destroy(Object o, float t) { World.Destroy(o, t); }
        public static void DestroyObject(Object o) { World.Destroy(o, 0); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o as GameObject ?? (o as Component).gameObject;
            go.transform.root.gameObject.keep = true;
        }
        public static T Instantiate<T>(T original) where T : Object { return (T)World.Clone(original, null); }
        public static Object Instantiate(Object original) { return World.Clone(original, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object o = World.Clone(original, null);
            Transform t = o is GameObject ? ((GameObject)o).transform : ((Component)o).transform;
            t.position = position;
            t.rotation = rotation;
            return o;
        }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)World.Clone(original, parent); }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true, keep, asset;
        public string tag = "Untagged";
        public int layer;

        public GameObject(string name) : this(name, new Type[0]) { }
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            World.objects.Add(this);
            foreach (Type c in types) AddComponent(c);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy
        {
            get
            {
                Transform p = transform.parent;
                return active && !destroyed && (p == null ? !asset : p.gameObject.activeInHierarchy);
            }
        }
        /// <summary>
        /// Any string is compared here; Unity reports an error when the tag is not defined in the
        /// project.
        /// </summary>
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (active == value) return;
            bool was = activeInHierarchy;
            active = value;
            if (!was && activeInHierarchy) World.Activate(this);
            else if (was && !activeInHierarchy) World.Deactivate(this);
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy) World.Wake(c);
            return c;
        }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public T[] GetComponents<T>()
        {
            List<T> l = new List<T>();
            foreach (Component c in components) if (c is T && !c.destroyed) l.Add((T)(object)c);
            return l.ToArray();
        }
        public T GetComponentInParent<T>() { return transform.InParent<T>(); }

        public void SendMessage(string method) { World.Send(this, method, null, false, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, object value) { World.Send(this, method, value, true, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string method, object value, SendMessageOptions options) { World.Send(this, method, value, true, options); }

        public static GameObject Find(string name)
        {
            // Only an exact name match is tried here; Unity's GameObject.Find also treats a name
            // containing '/' as a path through the hierarchy.
            foreach (GameObject g in World.objects) if (g.name == name && g.activeInHierarchy) return g;
            return null;
        }
    }

    public class Component : Object
    {
        GameObject owner;
        public GameObject gameObject { get { return owner; } internal set { owner = value; } }
        public Transform transform { get { return owner.transform; } }
        public override string name { get { return owner.name; } set { owner.name = value; } }
        public string tag { get { return owner.tag; } set { owner.tag = value; } }
        public bool CompareTag(string t) { return owner.tag == t; }
        public T GetComponent<T>() { return owner.GetComponent<T>(); }
        public T GetComponentInParent<T>() { return owner.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        internal bool on = true;
        internal bool awoken, started;
        public bool enabled
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (awoken && gameObject.activeInHierarchy) World.Call(this, value ? "OnEnable" : "OnDisable");
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void Invoke(string method, float time) { World.AddInvoke(this, method, time); }
        public void CancelInvoke() { World.invokes.RemoveAll(i => i.owner == this); }
        public void CancelInvoke(string method) { World.invokes.RemoveAll(i => i.owner == this && i.method == method); }
        public Coroutine StartCoroutine(IEnumerator routine) { return World.StartCoroutine(this, routine); }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waitFor;
        internal float until;
        internal bool done;
    }

    public sealed class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
