// Stand-in for the Unity engine (UnityEngine core): objects, GameObjects, components, transforms, lifecycle, coroutines, cloning, and the host's frame loop (Engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }

    public class Object
    {
        string m_Name;
        internal bool destroyed;

        public string name
        {
            get { var c = this as Component; return c != null && c.go != null ? c.go.name : m_Name; }
            set { var c = this as Component; if (c != null && c.go != null) c.go.name = value; else m_Name = value; }
        }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }
        public static bool operator ==(Object x, Object y) { bool a = IsNull(x), b = IsNull(y); return a || b ? a && b : ReferenceEquals(x, y); }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object exists) { return !IsNull(exists); }
        public override bool Equals(object other) { return other == null || other is Object ? this == (Object)other : false; }
        public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        public static Object Instantiate(Object original) { return Engine.Clone(original, null); }
        public static Object Instantiate(Object original, Transform parent) { return Engine.Clone(original, parent); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Engine.Clone(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Engine.Clone(original, parent); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t) { if (obj != null) Engine.pending.Add(new KeyValuePair<Object, float>(obj, t > 0 ? Time.time + t : -1f)); }
        public static void DestroyImmediate(Object obj) { Engine.DestroyNow(obj); }

        public static T FindObjectOfType<T>() where T : Object { var a = FindObjectsOfType<T>(); return a.Length > 0 ? a[0] : null; }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var r = new List<T>();
            foreach (var t in Engine.rootList) foreach (var g in Engine.Tree(t.gameObject, false))
            {
                if (g is T) r.Add(g as T);
                foreach (var c in g.comps) if (c is T) r.Add(c as T);
            }
            return r.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> comps = new List<Component>();
        internal bool m_Active = true, asset;
        /// <summary>
        /// Any string is accepted as a tag here, whereas Unity throws when a tag not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false, true) { }
        internal GameObject(string name, bool isAsset, bool asRoot)
        {
            this.name = name; asset = isAsset;
            Attach(new Transform());
            if (asRoot && !asset) Engine.rootList.Add(transform);
        }

        /// <summary>Stand-in only: a prefab asset, outside the scene (no lifecycle, not found by Find/FindObjectOfType). Its children are assets too.</summary>
        public static GameObject CreateAsset(string name) { return new GameObject(name, true, false); }

        public Transform transform { get { return (Transform)comps[0]; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_Active; } }
        public bool activeInHierarchy { get { return m_Active && (transform.m_Parent == null || transform.m_Parent.go.activeInHierarchy); } }
        public void SetActive(bool value) { if (m_Active == value) return; m_Active = value; Engine.RefreshTree(this); }

        internal void Attach(Component c) { c.go = this; comps.Add(c); var mb = c as MonoBehaviour; if (mb != null) Engine.behaviours.Add(mb); }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform)) return MakeRect();
            if (type == typeof(Transform)) return transform;
            var c = Engine.Create(type);
            if (c is IRequiresRect) MakeRect();
            Attach(c);
            var mb = c as MonoBehaviour;
            if (mb != null) Engine.Refresh(new List<MonoBehaviour> { mb });
            return c;
        }

        internal RectTransform MakeRect()
        {
            var old = transform; var rt = old as RectTransform;
            if (rt != null) return rt;
            rt = new RectTransform { go = this, m_Parent = old.m_Parent, m_LocalPosition = old.m_LocalPosition, m_LocalRotation = old.m_LocalRotation, m_LocalScale = old.m_LocalScale };
            rt.m_Children.AddRange(old.m_Children);
            foreach (var ch in rt.m_Children) ch.m_Parent = rt;
            var sib = old.Siblings; int i = sib != null ? sib.IndexOf(old) : -1; if (i >= 0) sib[i] = rt;
            comps[0] = rt; old.destroyed = true;
            return rt;
        }

        public T GetComponent<T>() { foreach (var c in comps) if (c is T) return (T)(object)c; return default(T); }
        public T[] GetComponents<T>() { var r = new List<T>(); foreach (var c in comps) if (c is T) r.Add((T)(object)c); return r.ToArray(); }
        public T GetComponentInChildren<T>() { var a = GetComponentsInChildren<T>(false); return a.Length > 0 ? a[0] : default(T); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            var r = new List<T>();
            foreach (var g in Engine.Tree(this, includeInactive)) foreach (var c in g.comps) if (c is T) r.Add((T)(object)c);
            return r.ToArray();
        }
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.m_Parent) { var c = t.go.GetComponent<T>(); if (c != null) return c; }
            return default(T);
        }

        /// <summary>Calls the named parameterless method (public or private) on each MonoBehaviour of this object.</summary>
        public void SendMessage(string methodName) { foreach (var c in comps.ToArray()) { var mb = c as MonoBehaviour; if (mb != null) Engine.Call(mb, methodName); } }

        /// <summary>
        /// The name is compared whole, so a name with '/' never matches here; Unity's
        /// GameObject.Find reads such a name as a path down the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (var t in Engine.rootList) if (t.go.m_Active && t.go.name == name) return t.go;
            foreach (var t in Engine.rootList) { var g = FindIn(t.go, name); if (g != null) return g; }
            return null;
        }
        static GameObject FindIn(GameObject g, string name)
        {
            if (!g.m_Active) return null;
            if (g.name == name) return g;
            foreach (var t in g.transform.m_Children) { var r = FindIn(t.go, name); if (r != null) return r; }
            return null;
        }
    }

    internal interface IRequiresRect { }

    public class Component : Object
    {
        internal GameObject go;
        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go != null ? go.transform : null; } }
        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponents<T>() { return go.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return go.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return go.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return go.GetComponentInParent<T>(); }
    }

    public class Behaviour : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            set { if (m_Enabled == value) return; m_Enabled = value; var mb = this as MonoBehaviour; if (mb != null && go != null) Engine.Refresh(new List<MonoBehaviour> { mb }); }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, onEnabled, started;
        internal List<Coroutine> routines;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (go != null && !go.activeInHierarchy) { Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!"); return null; }
            var c = new Coroutine { owner = this };
            c.stack.Push(routine);
            (routines ?? (routines = new List<Coroutine>())).Add(c);
            Engine.coroutines.Add(c);
            Engine.Step(c);
            return c;
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.done = true; }
        public void StopAllCoroutines() { if (routines == null) return; foreach (var c in routines) c.done = true; routines.Clear(); }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal bool done, eof;
        internal int frame;
        internal float time = float.NegativeInfinity;
        internal Coroutine waitFor;
    }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        [SerializeField] internal Vector3 m_LocalPosition;
        [SerializeField] internal Quaternion m_LocalRotation = Quaternion.identity;
        [SerializeField] internal Vector3 m_LocalScale = Vector3.one;

        internal List<Transform> Siblings { get { return m_Parent != null ? m_Parent.m_Children : go.asset ? null : Engine.rootList; } }

        public Transform parent { get { return m_Parent; } set { SetParent(value); } }
        public void SetParent(Transform parent) { SetParent(parent, true); }
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_Parent) return;
            var world = position;
            var sib = Siblings; if (sib != null) sib.Remove(this);
            m_Parent = parent;
            if (parent != null) { parent.m_Children.Add(this); if (parent.go.asset) foreach (var g in Engine.Tree(go, true)) g.asset = true; }
            else if (!go.asset) Engine.rootList.Add(this);
            // Only the world position is kept; the local rotation and scale stay as they were,
            // whereas Unity also keeps the world rotation and scale when worldPositionStays is
            // true.
            if (worldPositionStays) position = world;
            Engine.RefreshTree(go);
        }
        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }
        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }
        public int GetSiblingIndex() { var s = Siblings; return s != null ? s.IndexOf(this) : 0; }
        public void SetSiblingIndex(int index) { var s = Siblings; if (s == null) return; s.Remove(this); s.Insert(Mathf.Clamp(index, 0, s.Count), this); }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Vector3 position
        {
            // World position is just the sum of local positions up the chain, ignoring parent
            // rotation and scale, unlike Unity. Example: a parent at (10,0,0) turned 90 degrees
            // about z with a child at local (1,0,0) gives (11,0,0) here and (10,1,0) in Unity.
            get { return m_Parent != null ? m_Parent.position + m_LocalPosition : m_LocalPosition; }
            set { m_LocalPosition = m_Parent != null ? value - m_Parent.position : value; }
        }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Quaternion rotation
        {
            get { return m_Parent != null ? m_Parent.rotation * m_LocalRotation : m_LocalRotation; }
            set { m_LocalRotation = m_Parent != null ? Quaternion.Inverse(m_Parent.rotation) * value : value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return m_LocalRotation.eulerAngles; } set { m_LocalRotation = Quaternion.Euler(value); } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
        public void Rotate(Vector3 eulerAngles) { m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles); }
        public void Rotate(Vector3 axis, float angle) { m_LocalRotation = m_LocalRotation * Quaternion.AngleAxis(angle, axis); }
        public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.Translate(position); } }
    }

    public sealed class RectTransform : Transform
    {
        [SerializeField] Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f), m_AnchorMax = new Vector2(0.5f, 0.5f), m_SizeDelta = new Vector2(100, 100), m_Pivot = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin { get { return m_AnchorMin; } set { m_AnchorMin = value; } }
        public Vector2 anchorMax { get { return m_AnchorMax; } set { m_AnchorMax = value; } }
        public Vector2 sizeDelta { get { return m_SizeDelta; } set { m_SizeDelta = value; } }
        public Vector2 pivot { get { return m_Pivot; } set { m_Pivot = value; } }
        /// <summary>No layout engine: the anchored position is the local position's x/y.</summary>
        public Vector2 anchoredPosition { get { return m_LocalPosition; } set { m_LocalPosition = new Vector3(value.x, value.y, m_LocalPosition.z); } }
        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set { var d = value - offsetMin; m_SizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - m_Pivot); }
        }
        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set { var d = value - offsetMax; m_SizeDelta += d; anchoredPosition += Vector2.Scale(d, m_Pivot); }
        }
        public Rect rect
        {
            get
            {
                var p = m_Parent as RectTransform;
                // With no RectTransform parent, the size is only sizeDelta (100x100 by default).
                // So a root Canvas keeps that size here, whereas Unity drives a screen-space
                // canvas's rect from the screen size.
                var size = (p != null ? Vector2.Scale(p.rect.size, m_AnchorMax - m_AnchorMin) : Vector2.zero) + m_SizeDelta;
                return new Rect(-m_Pivot.x * size.x, -m_Pivot.y * size.y, size.x, size.y);
            }
        }
    }

    /// <summary>Stand-in only: the host's side of Unity (scene loading, frame loop, scene roots).</summary>
    public static class Engine
    {
        internal static readonly List<Transform> rootList = new List<Transform>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<KeyValuePair<Object, float>> pending = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
        static bool loading, inFrame, eofPhase;

        /// <summary>Exceptions thrown by lifecycle methods, coroutines and SendMessage (logged to stderr, as Unity's console does).</summary>
        public static readonly List<Exception> Exceptions = new List<Exception>();
        public static int FrameCount { get; private set; }
        /// <summary>The scene's root GameObjects in order.</summary>
        public static List<GameObject> Roots { get { return rootList.ConvertAll(t => t.go); } }

        /// <summary>While loading, AddComponent/activation do not call Awake/OnEnable (the host fills fields first).</summary>
        public static void BeginLoad() { loading = true; }
        /// <summary>Ends loading: Awake for every active scene component, then OnEnable, in creation order.</summary>
        public static void EndLoad() { loading = false; Refresh(behaviours.ToArray()); }

        /// <summary>One frame: Start, Update, coroutines, LateUpdate, end-of-frame coroutines, destruction; then time advances.</summary>
        public static void Frame()
        {
            inFrame = true; eofPhase = false;
            var snap = behaviours.ToArray();
            // Only Start, Update and LateUpdate are called in a frame, so FixedUpdate and OnGUI
            // never run here, though Unity calls both.
            foreach (var b in snap) if (b.onEnabled && !b.started && !b.destroyed) { b.started = true; Call(b, "Start"); }
            foreach (var b in snap) if (b.onEnabled && b.started && !b.destroyed) Call(b, "Update");
            RunCoroutines(false);
            foreach (var b in snap) if (b.onEnabled && b.started && !b.destroyed) Call(b, "LateUpdate");
            eofPhase = true;
            RunCoroutines(true);
            // Queued destroys take effect only after the end-of-frame coroutines. Unity destroys
            // them before rendering, so an object destroyed in Update there already equals null
            // when a WaitForEndOfFrame coroutine resumes; here it still exists at that point.
            var due = pending.FindAll(p => p.Value <= Time.time + 1e-4f);
            pending.RemoveAll(p => p.Value <= Time.time + 1e-4f);
            foreach (var p in due) DestroyNow(p.Key);
            behaviours.RemoveAll(b => b.destroyed);
            coroutines.RemoveAll(c => c.done);
            Time.time += Time.deltaTime; FrameCount++;
            Input.EndFrame();
            inFrame = false;
        }

        /// <summary>Stand-in only: forgets the whole scene (all its objects then equal null), time, input and pending work.</summary>
        public static void Reset()
        {
            foreach (var t in rootList) foreach (var g in Tree(t.go, true)) { g.destroyed = true; foreach (var c in g.comps) c.destroyed = true; }
            rootList.Clear(); behaviours.Clear(); coroutines.Clear(); pending.Clear(); Exceptions.Clear();
            loading = inFrame = false; Time.time = 0; FrameCount = 0; Input.Clear(); Application.QuitRequested = false;
        }

        internal static void LogException(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
            Exceptions.Add(e);
            Console.Error.WriteLine("Exception: " + e);
        }

        internal static MethodInfo Method(Type t, string name)
        {
            var key = new KeyValuePair<Type, string>(t, name);
            MethodInfo m;
            if (methods.TryGetValue(key, out m)) return m;
            for (var k = t; m == null && k != null && k != typeof(MonoBehaviour); k = k.BaseType)
                m = k.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            return methods[key] = m;
        }

        internal static void Call(MonoBehaviour b, string name)
        {
            var m = Method(b.GetType(), name);
            // A method the behaviour lacks is skipped silently, and this also applies to
            // SendMessage, which in Unity by default logs an error when no receiver has the
            // method.
            if (m == null) return;
            // The return value is dropped, so a Start or other message declared as IEnumerator
            // only creates its enumerator and never runs its body here; Unity runs such a Start as
            // a coroutine.
            try { m.Invoke(b, null); } catch (Exception e) { LogException(e); }
        }

        internal static bool Live(MonoBehaviour c) { return !c.destroyed && c.go != null && !c.go.asset && !c.go.destroyed && c.go.activeInHierarchy; }

        internal static void Refresh(IList<MonoBehaviour> list)
        {
            if (loading) return;
            // Every Awake in the list runs before any OnEnable. Unity instead calls each script's
            // Awake and then its OnEnable before moving on to the next script's Awake.
            foreach (var c in list) if (!c.awoken && Live(c)) { c.awoken = true; Call(c, "Awake"); }
            foreach (var c in list)
            {
                bool want = c.awoken && Live(c) && c.enabled;
                if (want && !c.onEnabled) { c.onEnabled = true; Call(c, "OnEnable"); }
                else if (!want && c.onEnabled) { c.onEnabled = false; Call(c, "OnDisable"); }
                if (c.go != null && !c.go.activeInHierarchy) c.StopAllCoroutines();
            }
        }

        internal static void RefreshTree(GameObject g)
        {
            var list = new List<MonoBehaviour>();
            foreach (var o in Tree(g, true)) foreach (var c in o.comps) if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            Refresh(list);
        }

        /// <summary>The object and its descendants in depth-first order; inactive branches skipped unless includeInactive.</summary>
        internal static List<GameObject> Tree(GameObject g, bool includeInactive)
        {
            var r = new List<GameObject>();
            if (includeInactive || g.activeInHierarchy) AddTree(g, includeInactive, r);
            return r;
        }
        static void AddTree(GameObject g, bool all, List<GameObject> r)
        {
            r.Add(g);
            foreach (var t in g.transform.m_Children) if (all || t.go.m_Active) AddTree(t.go, all, r);
        }

        // ---- coroutines ----
        internal static void Step(Coroutine c)
        {
            while (!c.done)
            {
                var top = c.stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); } catch (Exception e) { LogException(e); c.done = true; break; }
                if (c.done) break;
                if (!moved) { c.stack.Pop(); if (c.stack.Count == 0) c.done = true; continue; }
                var y = top.Current;
                if (y is IEnumerator) { c.stack.Push((IEnumerator)y); continue; }
                c.waitFor = y as Coroutine; c.eof = y is WaitForEndOfFrame; c.time = float.NegativeInfinity;
                c.frame = inFrame && (!c.eof || eofPhase) ? FrameCount + 1 : FrameCount;
                if (y is WaitForSeconds) c.time = Time.time + ((WaitForSeconds)y).seconds;
                break;
            }
        }

        static void RunCoroutines(bool eof)
        {
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (c.owner.destroyed || c.owner.go != null && (c.owner.go.destroyed || !c.owner.go.activeInHierarchy)) { c.done = true; continue; }
                if (c.eof != eof || FrameCount < c.frame || Time.time + 1e-4f < c.time || c.waitFor != null && !c.waitFor.done) continue;
                Step(c);
            }
        }

        // ---- destruction ----
        internal static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            var g = obj as GameObject;
            if (g != null)
            {
                var tree = Tree(g, true);
                var mbs = new List<MonoBehaviour>();
                foreach (var o in tree) foreach (var c in o.comps) if (c is MonoBehaviour) mbs.Add((MonoBehaviour)c);
                foreach (var b in mbs) if (b.onEnabled) { b.onEnabled = false; Call(b, "OnDisable"); }
                foreach (var b in mbs) { if (b.awoken) Call(b, "OnDestroy"); b.StopAllCoroutines(); }
                var sib = g.transform.Siblings; if (sib != null) sib.Remove(g.transform);
                foreach (var o in tree) { o.destroyed = true; foreach (var c in o.comps) c.destroyed = true; }
                return;
            }
            var comp = obj as Component;
            if (comp is Transform) { Debug.LogError("Can't destroy Transform component of '" + comp.name + "'."); return; }
            var mb = obj as MonoBehaviour;
            if (mb != null)
            {
                if (mb.onEnabled) { mb.onEnabled = false; Call(mb, "OnDisable"); }
                if (mb.awoken) Call(mb, "OnDestroy");
                mb.StopAllCoroutines();
            }
            if (comp != null && comp.go != null) comp.go.comps.Remove(comp);
            obj.destroyed = true;
        }

        // ---- creation and cloning ----
        internal static Component Create(Type t)
        {
            var ctor = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (ctor != null) return (Component)ctor.Invoke(null);
            // no parameterless constructor: the nearest base constructor runs on the new object (its own field initialisers don't)
            var obj = RuntimeHelpers.GetUninitializedObject(t);
            for (var k = t.BaseType; k != null; k = k.BaseType)
            {
                var bc = k.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (bc != null) { bc.Invoke(obj, null); break; }
            }
            return (Component)obj;
        }

        internal static Object Clone(Object original, Transform parent)
        {
            var srcGo = original as GameObject ?? (original is Component ? ((Component)original).go : null);
            if (srcGo == null)
            {
                // MemberwiseClone is shallow, so reference fields such as a Mesh's combined list
                // are shared with the original; Unity's Instantiate gives an independent copy of
                // the asset.
                var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<object, Object>(ReferenceEqualityComparer.Instance);
            var root = CloneTree(srcGo, map);
            foreach (var p in map) if (!(p.Key is GameObject)) CopyFields(p.Key, p.Value, map);
            root.name = srcGo.name + "(Clone)";
            if (parent != null)
            {
                root.transform.m_Parent = parent; parent.m_Children.Add(root.transform);
                if (parent.go.asset) foreach (var g in Tree(root, true)) g.asset = true;
            }
            else { root.transform.m_LocalPosition = srcGo.transform.position; rootList.Add(root.transform); }
            RefreshTree(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, Object> map)
        {
            var g = new GameObject(src.name, false, false) { m_Active = src.m_Active, tag = src.tag };
            map[src] = g;
            if (src.transform is RectTransform) g.MakeRect();
            map[src.transform] = g.transform;
            for (int i = 1; i < src.comps.Count; i++) { var c = Create(src.comps[i].GetType()); g.Attach(c); map[src.comps[i]] = c; }
            foreach (var ch in src.transform.m_Children)
            {
                var cg = CloneTree(ch.go, map);
                cg.transform.m_Parent = g.transform; g.transform.m_Children.Add(cg.transform);
            }
            return g;
        }

        // Unity's serialization rules: public or [SerializeField] instance fields of serializable types are copied.
        static void CopyFields(object from, object to, Dictionary<object, Object> map)
        {
            for (var t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsNotSerialized && !f.IsInitOnly && Serializable(f.FieldType))
                        f.SetValue(to, Convert(f.GetValue(from), f.FieldType, map));
        }

        static bool Serializable(Type t)
        {
            if (t.IsArray) return t.GetArrayRank() == 1 && Element(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Element(t.GetGenericArguments()[0]);
            return Element(t);
        }
        static bool Element(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
                || t.IsSerializable && !t.IsGenericType && !t.IsArray && !t.IsInterface && !t.IsAbstract && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace != "System";
        }

        static object Convert(object v, Type t, Dictionary<object, Object> map)
        {
            if (v == null) return null;
            var o = v as Object;
            if (o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
            if (t.IsArray)
            {
                var a = (Array)v; var et = t.GetElementType(); var n = Array.CreateInstance(et, a.Length);
                for (int i = 0; i < a.Length; i++) n.SetValue(Convert(a.GetValue(i), et, map), i);
                return n;
            }
            if (v is IList)
            {
                var et = t.GetGenericArguments()[0]; var n = (IList)Activator.CreateInstance(t);
                foreach (var x in (IList)v) n.Add(Convert(x, et, map));
                return n;
            }
            if (t.IsValueType || t == typeof(string)) return v;
            var copy = Activator.CreateInstance(v.GetType(), true);
            CopyFields(v, copy, map);
            return copy;
        }
    }
}
