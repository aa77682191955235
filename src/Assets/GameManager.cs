/*
 * Keeps score and lives across scenes in one persistent object and drives scene loading. A new
 * game loads Level_1, brick hits add points, and losing the last life loads GameOver.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public int level = 1;
    public int score;
    public int lives = 3;
    private static GameManager instance;

    private void Awake()
    {
        // The newest instance wins, so an older one carried over from a previous scene is
        // destroyed.
        if (instance != null) Destroy(instance.gameObject);
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        NewGame();
    }

    private void NewGame()
    {
        score = 0;
        lives = 3;

        LoadLevel(1);
    }

    private void LoadLevel(int level)
    {
        this.level = level;

        SceneManager.LoadScene("Level_" + level);
    }

    public void Hit(BrickController brick)
    {
        score += brick.points;
        Debug.Log(score);
    }

    private void ResetLevel()
    {
    }

    private void GameOver()
    {
        SceneManager.LoadScene("GameOver");
    }
    public void LiveLost()
    {
        lives--;

        // Starting from 3 lives, the third loss reaches 0 and ends the game.
        if (lives > 0)
        {
            ResetLevel();
        } 
        else
        {
            GameOver();
        }
    }


}
