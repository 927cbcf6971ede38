// Stand-in for the game engine's player loop: scenes, lifecycle calls, the simulated clock, Invoke, coroutines, messages, clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class World
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public float due; }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Action> frameHooks = new List<Action>();
        internal static event Action OnReset;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static List<Component> asleep;
        static string pendingLevel;

        /// <summary>Every error and exception logged since the last Reset.</summary>
        public static readonly List<string> Errors = new List<string>();
        public static string LoadedLevel { get; private set; }
        public static bool QuitRequested { get; internal set; }

        public static void RegisterScene(string name, Action build) { scenes[name] = build; }

        /// <summary>Every object, in the order it was made, prefabs included.</summary>
        public static IEnumerable<GameObject> AllObjects { get { return objects.ToArray(); } }

        /// <summary>Keeps an object tree outside the scene, as a prefab: it never wakes, and its clones are active scene objects.</summary>
        public static void KeepAsPrefab(GameObject go) { go.asset = true; }

        /// <summary>Forgets every object (they compare equal to null from now on), scene, timer, preference cache and input: a fresh world.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects) { g.destroyed = true; g.components.ForEach(c => c.destroyed = true); }
            objects.Clear(); invokes.Clear(); coroutines.Clear(); doomed.Clear(); scenes.Clear(); Errors.Clear();
            pendingLevel = null; LoadedLevel = null; QuitRequested = false; asleep = null;
            Time.Reset();
            Input.Reset();
            PlayerPrefs.Reset();
            if (OnReset != null) OnReset();
        }

        /// <summary>Builds a scene: objects made by its builder wake together when it returns, in the order they were made.</summary>
        public static void LoadScene(string name)
        {
            foreach (GameObject g in objects.ToArray())
                if (g.transform.parent == null && !g.keep) DestroyNow(g);
            asleep = new List<Component>();
            try { scenes[name](); }
            finally
            {
                List<Component> woken = asleep;
                asleep = null;
                LoadedLevel = name;
                foreach (Component c in woken) if (!c.destroyed && c.gameObject.activeInHierarchy) Wake(c);
            }
        }

        internal static void RequestLevel(string name) { pendingLevel = name; }

        public static void Run(float seconds)
        {
            int frames = Mathf.RoundToInt(seconds * 60);
            for (int i = 0; i < frames && !QuitRequested; i++) Step();
        }

        /// <summary>One frame of 1/60 s: Start, FixedUpdate, physics, Update, Invoke, coroutines, stand-in hooks, LateUpdate, OnPostRender, destruction.</summary>
        public static void Step()
        {
            Time.Advance();
            foreach (Behaviour b in Live())
                if (!b.started && b.enabled) { b.started = true; Call(b, "Start"); }
            // FixedUpdate runs exactly once per frame here; Unity runs it zero or more times per
            // frame, as the fixed timestep requires.
            Broadcast("FixedUpdate");
            Physics.Step();
            Broadcast("Update");
            foreach (Invocation i in invokes.ToArray())
            {
                if (i.due > Time.time || !invokes.Remove(i)) continue;
                if (!i.owner.destroyed) Call(i.owner, i.method);
            }
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) { c.done = true; continue; }
                if (Ready(c)) Advance(c);
            }
            coroutines.RemoveAll(c => c.done);
            foreach (Action hook in frameHooks.ToArray()) hook();
            Broadcast("LateUpdate");
            foreach (Behaviour b in Live())
                if (b is Camera && b.enabled)
                    foreach (Component c in b.gameObject.components.ToArray())
                        if (c is MonoBehaviour && ((MonoBehaviour)c).enabled) Call((MonoBehaviour)c, "OnPostRender");
            foreach (KeyValuePair<Object, float> d in doomed.ToArray())
                if (d.Value <= Time.time) { doomed.Remove(d); DestroyNow(d.Key); }
            Input.EndFrame();
            if (pendingLevel != null) { string level = pendingLevel; pendingLevel = null; LoadScene(level); }
        }

        static List<Behaviour> Live()
        {
            List<Behaviour> l = new List<Behaviour>();
            foreach (GameObject g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components)
                        if (c is Behaviour && ((Behaviour)c).awoken) l.Add((Behaviour)c);
            return l;
        }

        static void Broadcast(string message)
        {
            foreach (Behaviour b in Live())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, message);
        }

        /// <summary>Calls a script's message by name (public or not) if it has one; an exception is logged and the frame goes on.</summary>
        internal static object Call(Component target, string message, params object[] args)
        {
            MethodInfo m = Find(target.GetType(), message, args.Length);
            if (m == null) return null;
            object result = Invoke(target, m, args);
            // Any message that returns an IEnumerator, Update included, is run as a coroutine
            // here; Unity refuses coroutine forms of Update, FixedUpdate and LateUpdate.
            if (result is IEnumerator && target is MonoBehaviour) StartCoroutine((MonoBehaviour)target, (IEnumerator)result);
            return result;
        }

        static object Invoke(object target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (ArgumentException e) { LogException(e); }
            return null;
        }

        internal static void LogException(Exception e)
        {
            string text = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
            Errors.Add(text);
            Console.Error.WriteLine(text);
        }

        internal static MethodInfo Find(Type type, string name, int arity)
        {
            string key = type.FullName + ":" + name + ":" + arity;
            MethodInfo found;
            if (methods.TryGetValue(key, out found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == arity && !m.IsGenericMethodDefinition) { found = m; break; }
            methods[key] = found;
            return found;
        }

        internal static void Send(GameObject go, string method, object value, bool hasArg, SendMessageOptions options)
        {
            bool received = false;
            if (go.activeInHierarchy)
                foreach (Component c in go.components.ToArray())
                {
                    if (!(c is MonoBehaviour) || c.destroyed) continue;
                    if (Find(c.GetType(), method, 1) != null) Call(c, method, new object[] { hasArg ? value : null });
                    else if (Find(c.GetType(), method, 0) != null) Call(c, method);
                    else continue;
                    received = true;
                }
            if (!received && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        internal static void Wake(Component c)
        {
            if (asleep != null) { asleep.Add(c); return; }
            Behaviour b = c as Behaviour;
            if (b == null || b.awoken) return;
            b.awoken = true;
            Call(b, "Awake");
            if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Call(b, "OnEnable");
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                Behaviour b = c as Behaviour;
                if (b != null && b.awoken && b.enabled && asleep == null) Call(b, "OnEnable"); else Wake(c);
            }
            foreach (Transform t in go.transform.children.ToArray()) if (t.gameObject.active) Activate(t.gameObject);
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is Behaviour && ((Behaviour)c).awoken && ((Behaviour)c).enabled) Call(c, "OnDisable");
            foreach (Transform t in go.transform.children.ToArray()) if (t.gameObject.active) Deactivate(t.gameObject);
        }

        internal static void Destroy(Object o, float t)
        {
            if (!ReferenceEquals(o, null)) doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t));
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            GameObject go = o as GameObject;
            if (!(o is Component) && go == null) { o.destroyed = true; return; }
            if (go == null)
            {
                Component c = (Component)o;
                Behaviour b = c as Behaviour;
                if (b != null && b.awoken)
                {
                    if (b.enabled && c.gameObject.activeInHierarchy) Call(b, "OnDisable");
                    Call(b, "OnDestroy");
                }
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            if (go.activeInHierarchy) Deactivate(go);
            foreach (Transform t in go.transform.Tree())
                foreach (Component c in t.gameObject.components.ToArray())
                    if (c is Behaviour && ((Behaviour)c).awoken) Call(c, "OnDestroy");
            foreach (Transform t in go.transform.Tree())
            {
                t.gameObject.destroyed = true;
                t.gameObject.components.ForEach(c => c.destroyed = true);
                objects.Remove(t.gameObject);
            }
            if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time });
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            Advance(c);
            if (!c.done) coroutines.Add(c);
            return c;
        }

        static bool Ready(Coroutine c)
        {
            if (c.waitFor is WaitForSeconds) return Time.time >= c.until;
            if (c.waitFor is Coroutine) return ((Coroutine)c.waitFor).done;
            // A yielded WWW blocks the frame until its request ends, so the coroutine goes on in
            // the same frame; Unity keeps running frames while the download is in flight.
            if (c.waitFor is WWW) { ((WWW)c.waitFor).Wait(); return true; }
            return c.until < Time.frameCount;
        }

        static void Advance(Coroutine c)
        {
            while (!c.done)
            {
                IEnumerator top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { LogException(e); c.done = true; return; }
                if (!more)
                {
                    c.stack.Pop();
                    if (c.stack.Count == 0) c.done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                c.waitFor = y;
                c.until = y is WaitForSeconds ? Time.time + ((WaitForSeconds)y).seconds : Time.frameCount;
                return;
            }
        }

        /// <summary>Instantiate: clones the whole tree; references inside it point at the clone's own parts.</summary>
        internal static Object Clone(Object original, Transform parent)
        {
            GameObject root = original as GameObject ?? ((Component)original).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<KeyValuePair<Component, Component>> made = new List<KeyValuePair<Component, Component>>();
            foreach (Transform t in root.transform.Tree())
            {
                GameObject g = t.gameObject;
                GameObject n = new GameObject(g == root ? g.name + "(Clone)" : g.name);
                n.tag = g.tag; n.layer = g.layer; n.active = g.active;
                map[g] = n;
                map[t] = n.transform;
                Transform nt = n.transform;
                nt.localPosition = t.localPosition; nt.localScale = t.localScale; nt.localRotation = t.localRotation;
                if (g != root) { nt.parentT = (Transform)map[t.parent]; nt.parentT.children.Add(nt); }
                for (int i = 1; i < g.components.Count; i++)
                {
                    Component c = (Component)Activator.CreateInstance(g.components[i].GetType(), true);
                    c.gameObject = n;
                    n.components.Add(c);
                    map[g.components[i]] = c;
                    made.Add(new KeyValuePair<Component, Component>(g.components[i], c));
                }
            }
            foreach (KeyValuePair<Component, Component> p in made)
            {
                CopyFields(p.Key, p.Value, map);
                if (p.Key is Behaviour) ((Behaviour)p.Value).on = ((Behaviour)p.Key).on;
            }
            GameObject clone = (GameObject)map[root];
            if (parent != null) clone.transform.SetParent(parent, false);
            else clone.transform.localPosition = root.transform.position;
            if (clone.activeInHierarchy) Activate(clone);
            return map[original];
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            bool stand_in = from.GetType().Assembly == typeof(World).Assembly;
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType) || f.IsNotSerialized) continue;
                    // Field values are copied whatever their type, so a public Dictionary or other
                    // type Unity cannot serialize reaches the clone; Unity's Instantiate carries
                    // only fields its serializer supports and leaves the rest at their defaults.
                    if (stand_in || f.IsPublic || f.IsDefined(typeof(SerializeField), false)) f.SetValue(to, Remap(f.GetValue(from), map));
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            Object o = v as Object;
            if (!ReferenceEquals(o, null)) { Object n; return map.TryGetValue(o, out n) ? n : o; }
            Array a = v as Array;
            if (a != null)
            {
                Array n = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Remap(a.GetValue(i), map), i);
                return n;
            }
            if (v is IList && v.GetType().IsGenericType)
            {
                IList n = (IList)Activator.CreateInstance(v.GetType());
                foreach (object e in (IList)v) n.Add(Remap(e, map));
                return n;
            }
            // Any other value, a class instance included, is passed on as the same reference, so
            // the original and the clone share it; Unity gives the clone its own copy of a
            // [Serializable] class.
            return v;
        }
    }
}
