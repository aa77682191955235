/*
 * Loads the Global scene, replacing whatever scene is currently loaded.
 */
using UnityEngine.SceneManagement;

using UnityEngine;

public class RestartButton : MonoBehaviour
{
    public void RestartGame() {
        SceneManager.LoadScene("Global");
    }
}
