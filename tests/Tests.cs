/*
 * Each test gets a fresh instance whose constructor rebuilds scene lv1 and resets the speed. The
 * tests then step Frames with held keys and check score, speed, obstacle spawning and removal,
 * jumping, crouching, game over and replay.
 */
using UnityEngine;
using Xunit;
using static Xunit.Assert;
using static lv1;
using static UnityEngine.KeyCode;
using static UnityEngine.SceneManagement.SceneManager;

// One class: the engine's state is static.
public class Tests
{
    public Tests()
    {
        builders["lv1"] = Load;
        LoadScene("lv1");
        // LoadScene only clears the scene and runs the builder, and timeScale is static, so it is
        // set back by hand.
        Time.timeScale = 1;
    }

    [Fact]
    public void ScoreAndSpeedUp()
    {
        // With stand off and crouch inactive from the start, no runner object is active, so none
        // of its components get Update.
        stand.SetActive(false);
        Frames(41);
        Equal("Score: 50", scoreText.text);
        Frames(800);
        Equal(2, Time.timeScale);
        Frames(450);
        Equal(3, Time.timeScale);
    }

    [Fact]
    public void SpawningAndScrolling()
    {
        stand.SetActive(false);
        Frames(41);
        var first = Single(scene.FindAll(o => o.tag == "catcus"));
        True(first.transform.position.x > 9.5f);
        Frames(92);
        DoesNotContain(first, scene);
        InRange(background.transform.position.x, -5, -1);
    }

    [Fact]
    public void Jump()
    {
        Frames(18, Space, DownArrow);
        False(crouch.activeSelf);
        InRange(stand.transform.position.y, 1.1f, 2);
        Frames(20);
        Frames(2, UpArrow);
        True(stand.transform.position.y > 1.1f);
    }

    [Fact]
    public void CrouchAndGameOverWhileCrouching()
    {
        Frames(3000, DownArrow);
        True(crouch.activeSelf && !stand.activeSelf && gameOverScene.activeSelf);
        Frames(1);
        True(stand.activeSelf && !crouch.activeSelf);
    }

    [Fact]
    public void GameOverAndReplay()
    {
        Frames(150);
        True(gameOverScene.activeSelf && Time.timeScale == 0);
        runner.replay();
        True(Time.timeScale == 1 && !scene.Exists(o => o.tag == "catcus"));
    }
}
