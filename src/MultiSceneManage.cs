using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the player's map scene beside the current one (the cover stays loaded). It belongs to
/// the current scene, so the next full scene load takes it and the map away together.
/// </summary>
public class MultiSceneManage : MonoBehaviour
{
    static MultiSceneManage single;
    public string loadedScene;

    public static MultiSceneManage GetSingle()
    {
        if (single == null)
        {
            single = new GameObject("MultiSceneManage").AddComponent<MultiSceneManage>();
        }
        return single;
    }

    public void LoadScene(string scene)
    {
        if (string.IsNullOrEmpty(scene) || scene == loadedScene)
        {
            return;
        }
        loadedScene = scene;
        SceneManager.LoadScene(scene, LoadSceneMode.Additive);
    }
}
