using System;
using System.Linq;
using UnityEngine;
using static UnityEngine.Player;

public static class Program
{
    public static GameManager manager;
    public static Rigidbody2D ball, paddle;

    public static void Main(string[] args)
    {
        manager = new GameObject().AddComponent<GameManager>();
        Frame();
        var prefabs = new[] { new GameObject("Hits1"), new GameObject("Hits2"), new GameObject("Hits3") };
        foreach (var prefab in prefabs)
        {
            // The prefabs are taken out of live so Frame never starts or updates them and Bricks
            // does not count them. They serve only as templates.
            live.Remove(prefab);
            var brick = prefab.AddComponent<BrickController>();
            (brick.brickPrefabOneHit, brick.brickPrefabTwoHit) = (prefabs[0], prefabs[1]);
        }
        var generator = new GameObject().AddComponent<BrickGenerator>();
        generator.transform.position = new Vector2(-7, 4);
        (generator.brickPrefabFirstRow, generator.brickPrefabSecondRow) = (prefabs[2], prefabs[1]);
        ball = new GameObject("Ball").AddComponent<Rigidbody2D>();
        ball.gameObject.AddComponent<BallMovement>();
        paddle = new GameObject().AddComponent<Rigidbody2D>();
        paddle.gameObject.AddComponent<PaddleMovement>();
        new GameObject("Reset");
        // 50 frames of 0.02 each make one second of game time.
        Frames(50);
        Array.ForEach(args, Play);
        Console.WriteLine($"score {manager.score}, lives {manager.lives}, bricks {Bricks()}, ball {ball.velocity}, paddle {paddle.velocity}");
    }

    public static int Bricks() => live.Count(o => o.components.Any(c => c is BrickController));

    public static void Frames(int count) => Enumerable.Range(0, count).ToList().ForEach(_ => Frame());

    public static void Play(string word)
    {
        // Any KeyCode name is held for 50 frames, one second, and then released.
        if (Enum.TryParse(word, out KeyCode key))
        {
            Input.held.Add(key);
            Frames(50);
            Input.held.Remove(key);
        }
        else if (word == "Restart")
        {
            new GameObject().AddComponent<RestartButton>().RestartGame();
        }
        else
        {
            // First throws if no live object carries that tag. The extra Frame runs the updates
            // and any due invokes after the collision.
            Collide(ball.gameObject, live.First(o => o.CompareTag(word)));
            Frame();
        }
    }
}
