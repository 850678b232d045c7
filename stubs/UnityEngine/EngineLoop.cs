// Stand-in for the Unity engine's player loop, used only to compile and run the game's scripts here (Unity has no public call for this).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host loop: Step runs one frame, Reset starts over with an empty scene.</summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> s_Objects = new List<GameObject>(); // live scene objects, in creation order

        /// <summary>Raised at the end of Reset; stand-ins clear their static state here.</summary>
        public static event Action Resetting;

        /// <summary>Advances Time, runs Start once before a behaviour's first Update, then Update on every enabled
        /// behaviour of an object active in hierarchy. Objects made during the frame start on the next Step.</summary>
        public static void Step(float deltaTime = 1f / 60f)
        {
            Time.Advance(deltaTime);
            var live = new List<MonoBehaviour>();
            foreach (GameObject go in s_Objects.ToArray())
                foreach (Component c in go.m_Components)
                    if (c is MonoBehaviour b) live.Add(b);
            foreach (MonoBehaviour b in live)
                if (!b.m_Started && b.IsActiveAndEnabled) { b.m_Started = true; Send(b, "Start"); }
            foreach (MonoBehaviour b in live)
                if (b.m_Started && b.IsActiveAndEnabled) Send(b, "Update");
        }

        /// <summary>Destroys every object (DontDestroyOnLoad ones too), resets Time and the level name, then raises Resetting.
        /// PlayerPrefs are kept.</summary>
        public static void Reset()
        {
            // OnDestroy may make new objects (a singleton reached again): destroy those too.
            for (int pass = 0; pass < 10 && s_Objects.Count > 0; pass++)
                foreach (GameObject go in s_Objects.ToArray())
                    if (!go.m_Destroyed && go.transform.m_Parent is null) go.DestroyNow();
            foreach (GameObject go in s_Objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            s_Objects.Clear();
            Time.Reset();
            SceneManagement.SceneManager.s_ActiveName = "";
            Handheld.vibrateCount = 0;
            Resources.s_Cache.Clear();
            if (Resetting != null) Resetting();
        }

        // Awake (once) then OnEnable, for a component on an object that is active in hierarchy.
        internal static void Activate(Component c)
        {
            if (c.m_Destroyed || !(c is MonoBehaviour b)) return;
            if (!b.m_Awoken) { b.m_Awoken = true; Send(b, "Awake"); }
            if (!b.m_Destroyed && b.m_Enabled && !b.m_EnabledCalled && b.m_GameObject.activeInHierarchy)
            {
                b.m_EnabledCalled = true;
                Send(b, "OnEnable");
            }
        }

        internal static void Activate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (go.m_Destroyed || !go.activeInHierarchy) return;
                Activate(c);
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf && go.activeInHierarchy) Activate(child.gameObject);
        }

        internal static void Disable(Component c)
        {
            if (!c.m_EnabledCalled) return;
            c.m_EnabledCalled = false;
            Send(c, "OnDisable");
        }

        internal static void Deactivate(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray()) Disable(c);
            foreach (Transform child in go.transform.m_Children.ToArray())
                if (child.gameObject.m_ActiveSelf) Deactivate(child.gameObject);
        }

        internal static void Teardown(Component c)
        {
            if (c.m_Destroyed) return;
            Disable(c);
            if (c.m_Awoken) Send(c, "OnDestroy");
            c.m_Destroyed = true;
        }

        static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        static readonly Dictionary<(Type, string), MethodInfo[]> s_Targets = new Dictionary<(Type, string), MethodInfo[]>();
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        /// <summary>Calls a parameterless Unity message (any visibility, the most-derived declaration). As in Unity,
        /// an exception is logged and the frame goes on.</summary>
        internal static void Send(Object target, string message)
        {
            Type type = target.GetType();
            if (!s_Messages.TryGetValue((type, message), out MethodInfo m))
            {
                for (Type t = type; m == null && t != typeof(Object); t = t.BaseType)
                    m = t.GetMethod(message, Declared, null, Type.EmptyTypes, null);
                s_Messages[(type, message)] = m;
            }
            if (m != null) Invoke(m, target, null);
        }

        // SendMessage: the method with no parameter or one parameter, the most-derived type that declares either.
        internal static void SendMessageTo(Component target, string name, object value)
        {
            Type type = target.GetType();
            if (!s_Targets.TryGetValue((type, name), out MethodInfo[] byParamCount))
            {
                byParamCount = new MethodInfo[2];
                for (Type t = type; byParamCount[0] == null && byParamCount[1] == null && t != typeof(Object); t = t.BaseType)
                    foreach (MethodInfo mi in t.GetMethods(Declared))
                    {
                        int n = mi.Name == name ? mi.GetParameters().Length : -1;
                        if (n == 0 || n == 1) byParamCount[n] = byParamCount[n] ?? mi;
                    }
                s_Targets[(type, name)] = byParamCount;
            }
            MethodInfo oneArg = byParamCount[1];
            bool fits = oneArg != null && (value == null || oneArg.GetParameters()[0].ParameterType.IsInstanceOfType(value));
            if (fits && (value != null || byParamCount[0] == null))
            {
                Type paramType = oneArg.GetParameters()[0].ParameterType;
                Invoke(oneArg, target, new[] { value ?? (paramType.IsValueType ? Activator.CreateInstance(paramType) : null) });
            }
            else if (byParamCount[0] != null) Invoke(byParamCount[0], target, null);
            else if (oneArg != null) Invoke(oneArg, target, new[] { value });
        }

        static void Invoke(MethodInfo m, object target, object[] args)
        {
            try { m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null); }
            catch (Exception e) { Debug.LogException(e); }
        }
    }
}
