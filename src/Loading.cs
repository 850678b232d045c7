using UnityEngine.SceneManagement;

/// <summary>
/// Scene change through the loading screen; the loading scene has no art here, so the target is
/// loaded directly.
/// </summary>
public static class Loading
{
    public static void LoadScene(string scene, string loadingScene)
    {
        SceneManager.LoadScene(scene);
    }
}
