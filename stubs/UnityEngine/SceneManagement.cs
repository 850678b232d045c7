// Stand-in for the Unity engine, used only to compile and run the game's scripts here (written from the callers and Unity's public API documentation).
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal string m_Name;
        public string name { get { return m_Name ?? ""; } }
    }

    public enum LoadSceneMode { Single, Additive }

    /// <summary>There are no scene files: a loaded scene is empty. A single load destroys every object not marked DontDestroyOnLoad;
    /// an additive load keeps them and the active scene.</summary>
    public static class SceneManager
    {
        internal static string s_ActiveName = "";

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return new Scene { m_Name = s_ActiveName }; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject go in EngineLoop.s_Objects.ToArray())
                    if (!go.m_Destroyed && go.transform.m_Parent is null && !go.m_DontDestroy) go.DestroyNow();
                s_ActiveName = sceneName;
            }
            if (sceneLoaded != null) sceneLoaded(new Scene { m_Name = sceneName }, mode);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // Only the namespace is needed (a using directive in the game).
    internal static class GameCenterPlatform { }
}
