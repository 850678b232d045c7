// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        Vector3 m_LocalPosition;
        Quaternion m_LocalRotation = Quaternion.identity;
        Vector3 m_LocalScale = Vector3.one;

        internal Transform() { }

        public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
        public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
        public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }

        /// <summary>
        /// World rotation and lossy scale are internal here, so scripts cannot read them; Unity
        /// exposes them as the public rotation and lossyScale properties.
        /// </summary>
        internal Quaternion WorldRotation { get { return m_Parent is null ? m_LocalRotation : m_Parent.WorldRotation * m_LocalRotation; } }
        internal Vector3 LossyScale { get { return m_Parent is null ? m_LocalScale : Vector3.Scale(m_Parent.LossyScale, m_LocalScale); } }

        public Vector3 position
        {
            get { return m_Parent is null ? m_LocalPosition : m_Parent.position + m_Parent.WorldRotation * Vector3.Scale(m_Parent.LossyScale, m_LocalPosition); }
            set
            {
                if (m_Parent is null) { m_LocalPosition = value; return; }
                Vector3 v = Quaternion.Inverse(m_Parent.WorldRotation) * (value - m_Parent.position);
                m_LocalPosition = Divide(v, m_Parent.LossyScale);
            }
        }

        static Vector3 Divide(Vector3 a, Vector3 b)
        {
            return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);
        }

        public Transform parent { get { return m_Parent; } set { SetParent(value); } }

        public void SetParent(Transform parent) { SetParent(parent, true); }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == null) parent = null;
            for (Transform p = parent; !(p is null); p = p.m_Parent) if (p == this) return; // no cycles
            Vector3 pos = position, scale = LossyScale;
            Quaternion rot = WorldRotation;
            bool was = gameObject.activeInHierarchy;
            SetParentRaw(parent);
            if (worldPositionStays)
            {
                position = pos;
                m_LocalRotation = parent is null ? rot : Quaternion.Inverse(parent.WorldRotation) * rot;
                m_LocalScale = parent is null ? scale : Divide(scale, parent.LossyScale);
            }
            bool now = gameObject.activeInHierarchy;
            if (was != now && !gameObject.m_Asset) { if (now) EngineLoop.Activate(gameObject); else EngineLoop.Deactivate(gameObject); }
        }

        internal void SetParentRaw(Transform parent)
        {
            if (!(m_Parent is null)) m_Parent.m_Children.Remove(this);
            m_Parent = parent;
            if (!(parent is null)) parent.m_Children.Add(this);
        }

        public int childCount { get { return m_Children.Count; } }
        public Transform GetChild(int index) { return m_Children[index]; }

        /// <summary>A child by name, or a path of names separated by '/'.</summary>
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform next = null;
                foreach (Transform c in t.m_Children) if (c.gameObject.name == part) { next = c; break; }
                if (next is null) return null;
                t = next;
            }
            return t;
        }

        List<Transform> Siblings()
        {
            if (!(m_Parent is null)) return m_Parent.m_Children;
            var roots = new List<Transform>();
            foreach (GameObject go in EngineLoop.s_Objects) if (go.transform.m_Parent is null) roots.Add(go.transform);
            return roots;
        }

        public int GetSiblingIndex() { return System.Math.Max(0, Siblings().IndexOf(this)); }

        public void SetSiblingIndex(int index)
        {
            List<Transform> list = Siblings();
            if (!list.Remove(this)) return;
            index = Mathf.Clamp(index, 0, list.Count);
            if (!(m_Parent is null)) { list.Insert(index, this); return; }
            // scene roots: move this object in the scene's object order
            var all = EngineLoop.s_Objects;
            all.Remove(gameObject);
            all.Insert(index < list.Count ? all.IndexOf(list[index].gameObject) : all.Count, gameObject);
        }
    }
}
