using UnityEngine.SceneManagement;

/// <summary>
/// Scene change with a transition effect; the effect number picks the transition art, which is
/// not part of this build, so only the scene is loaded.
/// </summary>
public static class ChangeScene
{
    public static void StartChange(string scene, int effect)
    {
        SceneManager.LoadScene(scene);
    }
}
