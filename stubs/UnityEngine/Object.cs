// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Base of every engine object; a destroyed object compares equal to null and converts to false.</summary>
    public class Object
    {
        string m_Name = "";
        internal bool m_Destroyed;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        public static implicit operator bool(Object o) { return !(o is null) && !o.m_Destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (a is null) return b is null || b.m_Destroyed;
            if (b is null) return a.m_Destroyed;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && m_Destroyed; }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        /// <summary>Immediate here: the object is gone (== null) at once; OnDisable/OnDestroy run.</summary>
        public static void Destroy(Object obj) { if (obj) obj.DestroyNow(); }
        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go is null && target is Component c) go = c.gameObject;
            if (go) go.m_DontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            T[] all = FindObjectsOfType<T>();
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>Live scene objects active in hierarchy (never Resources assets).</summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            var found = new List<T>();
            foreach (GameObject go in EngineLoop.s_Objects.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) continue;
                if (go is T g) found.Add(g);
                foreach (Component c in go.m_Components)
                    if (c is T t && !c.m_Destroyed) found.Add(t);
            }
            return found.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }

        /// <summary>Clones a GameObject tree (or a component's object tree, returning the matching component) into the scene.</summary>
        public static Object Instantiate(Object original)
        {
            if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject src = original as GameObject;
            if (src is null && original is Component oc) src = oc.gameObject;
            if (src is null)
            {
                // Only a shallow MemberwiseClone is made here, so array and list fields stay
                // shared with the original. Unity instead copies the serialized data into the new
                // object.
                var copy = (Object)original.MemberwiseClone();
                if (copy is ScriptableObject so) { EngineLoop.Send(so, "Awake"); EngineLoop.Send(so, "OnEnable"); }
                return copy;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var created = new List<GameObject>();
            GameObject root = CloneTree(src, null, map, created);
            root.name = src.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Value is Component cc && !(cc is Transform)) RemapFields(cc, map);
            foreach (GameObject go in created) { go.m_Asset = false; EngineLoop.s_Objects.Add(go); }
            if (root.m_ActiveSelf) EngineLoop.Activate(root);
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map, List<GameObject> created)
        {
            var go = new GameObject(src.name, true);
            created.Add(go);
            go.m_ActiveSelf = src.m_ActiveSelf;
            Transform t = go.transform, st = src.transform;
            t.localPosition = st.localPosition; t.localRotation = st.localRotation; t.localScale = st.localScale;
            if (!(parent is null)) { t.m_Parent = parent; parent.m_Children.Add(t); }
            map[src] = go; map[st] = t;
            foreach (Component c in src.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                // MemberwiseClone copies every field, private and [NonSerialized] ones too,
                // whereas Unity copies only serialized fields and gives the rest their initial
                // values. Reference fields that RemapFields does not replace stay shared with the
                // original.
                var cc = (Component)c.MemberwiseClone();
                cc.m_GameObject = go; cc.m_Destroyed = false; cc.m_Awoken = cc.m_Started = cc.m_EnabledCalled = false;
                go.m_Components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in st.m_Children.ToArray()) CloneTree(child.gameObject, t, map, created);
            return go;
        }

        // Fields pointing into the cloned tree are pointed at the clones; lists and arrays are copied;
        // events start without listeners (runtime listeners are not copied by Unity either).
        static void RemapFields(Component target, Dictionary<Object, Object> map)
        {
            for (Type t = target.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(target), nv = v;
                    if (v is Object) nv = Remap(v, map);
                    else if (v is Events.UnityEventBase)
                    {
                        try { nv = Activator.CreateInstance(v.GetType(), true); } catch (MissingMethodException) { }
                    }
                    else if (v is Array a)
                    {
                        var na = (Array)a.Clone();
                        for (int i = 0; i < na.Length; i++) na.SetValue(Remap(na.GetValue(i), map), i);
                        nv = na;
                    }
                    else if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
                    {
                        var nl = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object e in list) nl.Add(Remap(e, map));
                        nv = nl;
                    }
                    if (!ReferenceEquals(v, nv)) f.SetValue(target, nv);
                }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            return v is Object o && map.TryGetValue(o, out Object m) ? m : v;
        }
    }
}
