// Part of the stand-in for Unity (UnityEngine.cs): it loads no scene file.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static string scene;

    public static void LoadScene(string sceneName) => Debug.Log("Scene: " + (scene = sceneName));
}
