// The editor's part: lays out scene lv1 and plays it from standard input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.SceneManagement.SceneManager;

/// <summary>
/// Keeps the scene's key objects in static fields, so Main and the tests can step frames and read
/// the state after LoadScene.
/// </summary>
public static class lv1
{
    public static GameObject background, stand, crouch, gameOverScene;
    public static player runner;
    public static Text scoreText;

    public static void Load()
    {
        var crouching = new player_crouch();
        runner = new player { jump = 5.5f };
        background = new GameObject(0, 0, 0, 0, new movement { moveSpeed = 2, endPosition = -10 });
        // A 1×2 box centred at y 1 has its bottom at 0, which is the ground's top (centre -0.5,
        // height 1); crouch's 1×1 box at y 0.5 rests at 0 too.
        stand = new GameObject(-5, 1, 1, 2, new Rigidbody2D(), runner);
        crouch = new GameObject(-5, 0.5f, 1, 1, new Rigidbody2D(), crouching) { activeSelf = false };
        // Its activeSelf is the game-over flag that Main reads.
        gameOverScene = new GameObject(0, 0, 0, 0) { activeSelf = false };
        // These are assigned after the objects are made, and this engine sends Start from the
        // GameObject constructor, so they are not yet assigned when Start runs.
        runner.stand = crouching.stand = stand;
        runner.crouch = crouching.crouch = crouch;
        runner.gameOverScene = crouching.gameOverScene = gameOverScene;
        // These are templates and are never added to scene, so they get no Update and are not
        // among the obstacles Main prints.
        GameObject Obstacle(float y, float height) =>
            new GameObject(0, y, 1, height, new movement { moveSpeed = 5, endPosition = -12 }) { tag = "catcus" };
        var spawner = new GameObject(0, 0, 0, 0, new gameManager
        {
            catcuClass = new[] { Obstacle(0.5f, 1), Obstacle(1.6f, 0.6f) },
            catcuSpawnPosition = new GameObject(10, 0, 0, 0),
            spawnTime = 2,
            scoreText = scoreText = new Text { text = "Score: 0" }
        });
        scene.AddRange(new[] { new GameObject(0, -0.5f, 40, 1), background, stand, crouch, spawner });
    }

    public static void Main()
    {
        builders["lv1"] = Load;
        LoadScene("lv1");
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            // Any other line is a frame count followed by held key names, such as "20 Space", and
            // a bad number or key name throws; "replay" before game over only reprints the state.
            if (line != "replay")
            {
                Frames(int.Parse(words[0]), words.Skip(1).Select(Enum.Parse<KeyCode>).ToArray());
            }
            else if (gameOverScene.activeSelf)
            {
                runner.replay();
            }
            var shape = stand.activeSelf ? stand : crouch;
            Console.WriteLine($"{scoreText.text}, speed {Time.timeScale}, {(shape == stand ? "stands" : "crouches")} at "
                + $"{shape.transform.position.y:F2}, background {background.transform.position.x:F2}, obstacles"
                + string.Concat(scene.Where(o => o.tag == "catcus").Select(o => $" {o.transform.position.x:F2}"))
                + (gameOverScene.activeSelf ? ", GAME OVER" : ""));
        }
    }
}
