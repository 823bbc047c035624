// A plain stand-in for the Unity engine's scenes and frame step.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<GameObject> scene = new();
    public static Dictionary<string, Action> builders = new();

    /// <summary>
    /// Builds the scene at once, unlike Unity, which completes LoadScene in the next frame.
    /// </summary>
    public static void LoadScene(string name)
    {
        scene.Clear();
        builders[name]();
    }

    public static void Frames(int count, params KeyCode[] held)
    {
        for (Input.held = held; count > 0; count--, Input.before = held)
        {
            Time.deltaTime = 0.05f * Time.timeScale;
            scene.Where(o => o.activeSelf).SelectMany(o => o.components).ToList().ForEach(s => s.Send("Update"));
        }
    }
}
