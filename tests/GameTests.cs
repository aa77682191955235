using System.Linq;
using System.Numerics;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;
using static UnityEngine.Player;

public class GameTests
{
    public GameTests()
    {
        live.Clear();
    }

    [Fact]
    public void NewGameAsksForLevel1()
    {
        Main([]);
        Assert.Equal((true, 0, 3, "Level_1"), (manager.gameObject.dontDestroyOnLoad, manager.score, manager.lives, SceneManager.scene));
    }

    [Fact]
    public void GeneratorBuildsTheWall()
    {
        Main([]);
        // Ten bricks per row, 1.5 apart from x = -7, with rows at y = 4, 3, 2 and 1. The first 20
        // bricks use the Hits3 prefab: for example, i = 23 gives (-2.5, 2) with Hits2.
        var wall = Enumerable.Range(0, 40).Select(i => (new Vector2(-7 + 1.5f * (i % 10), 4 - i / 10), i < 20 ? "Hits3" : "Hits2"));
        Assert.Equal(wall, live.Where(o => o.transform.parent == Object.FindObjectOfType<BrickGenerator>().transform).Select(o => (o.transform.position, o.tag)));
    }

    [Fact]
    public void BallLaunchesOneSecondAfterReset()
    {
        Main(["Reset"]);
        // Counting the frame Play runs after the Reset collision, the ball must still be at rest
        // after 49 frames and moving at speed 3 after the 50th.
        Frames(48);
        Assert.Equal(Vector2.Zero, ball.velocity);
        Frame();
        Assert.Equal(3, ball.velocity.Length(), 5);
        // X must lie between Y and -Y, so Y is negative and the launch is at most 45 degrees from
        // straight down.
        Assert.InRange(ball.velocity.X, ball.velocity.Y, -ball.velocity.Y);
    }

    [Theory]
    [InlineData("A", -1)]
    [InlineData("LeftArrow", -1)]
    [InlineData("D", 1)]
    [InlineData("RightArrow", 1)]
    [InlineData("Restart", 0)]
    public void KeysPushThePaddle(string word, int sign)
    {
        Main([word]);
        // Restart holds no key, so the paddle is expected to stay at rest.
        Assert.Equal(sign * 9.8f, paddle.velocity.X, 4);
    }

    [Fact]
    public void HitsScoreAndWeakenBricks()
    {
        Main(["Hits3"]);
        // The hit brick is expected to be replaced by a Hits2 copy appended to live at the same
        // position.
        Assert.Equal((300, "Hits2", new Vector2(-7, 4)), (manager.score, live.Last().tag, live.Last().transform.position));
        Play("Hits2");
        Play("Hits1");
        Assert.Equal((600, 39), (manager.score, Bricks()));
    }

    [Fact]
    public void ResetTakesALifeUntilGameOver()
    {
        Main([]);
        ball.transform.position = new Vector2(5, 5);
        Play("Reset");
        Assert.Equal((2, "Level_1", Vector2.Zero), (manager.lives, SceneManager.scene, ball.transform.position));
        Play("Reset");
        Play("Reset");
        Assert.Equal((0, "GameOver"), (manager.lives, SceneManager.scene));
    }

    [Fact]
    public void RestartAsksForGlobal()
    {
        Main(["Reset", "Reset", "Reset", "Restart"]);
        // FindObjectOfType returns the first GameManager in live, and that one must report 3
        // lives.
        new GameObject().AddComponent<GameManager>();
        Assert.Equal(("Global", 3), (SceneManager.scene, Object.FindObjectOfType<GameManager>().lives));
    }
}
