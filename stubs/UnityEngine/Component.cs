// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_GameObject;
        internal bool m_Awoken, m_Started, m_EnabledCalled;

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject.transform; } }

        internal override string GetName() { return m_GameObject is null ? base.GetName() : m_GameObject.name; }
        internal override void SetName(string value) { if (m_GameObject is null) base.SetName(value); else m_GameObject.name = value; }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public void SendMessage(string methodName, object value = null) { m_GameObject.SendMessage(methodName, value); }

        internal override void DestroyNow()
        {
            // This stub returns silently for a Transform, whereas Unity logs an error that a
            // Transform component can't be destroyed.
            if (m_Destroyed || this is Transform) return;
            EngineLoop.Teardown(this);
            m_GameObject.m_Components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        internal bool m_Enabled = true;

        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (m_Destroyed || m_GameObject is null || m_GameObject.m_Asset || !m_GameObject.activeInHierarchy) return;
                if (value) EngineLoop.Activate(this); else EngineLoop.Disable(this);
            }
        }

        internal bool IsActiveAndEnabled { get { return m_Enabled && !m_Destroyed && m_GameObject.activeInHierarchy; } }
    }

    /// <summary>Game scripts. Unity messages (Awake, OnEnable, Start, Update, OnDisable, OnDestroy) are found by reflection.</summary>
    public class MonoBehaviour : Behaviour
    {
        public static void print(object message) { Debug.Log(message); }
    }
}
