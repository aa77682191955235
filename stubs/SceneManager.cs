// Part of the Unity stand-in: records the scene asked for.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string scene;

    /// <summary>
    /// Only records the name; Unity loads the scene.
    /// </summary>
    public static void LoadScene(string sceneName) => Debug.Log("Scene: " + (scene = sceneName));
}
