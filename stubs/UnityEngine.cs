// A plain stand-in for the Unity engine.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public record struct Vector2(float x, float y);

public enum KeyCode { Space, UpArrow, DownArrow }

public static class Time
{
    public static float deltaTime, timeScale = 1;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Input
{
    internal static KeyCode[] held = { }, before = { };
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyUp(KeyCode key) => before.Contains(key) && !GetKey(key);
}

public record Transform(GameObject gameObject)
{
    public Vector2 position;
}

public record Collision2D(GameObject gameObject);

public class GameObject
{
    public string tag;
    /// <summary>
    /// Writable here, unlike Unity, where activeSelf is read-only and changes only through
    /// SetActive.
    /// </summary>
    public bool activeSelf = true;
    public Vector2 box; // its box collider; zero for none
    public Transform transform;
    internal MonoBehaviour[] components;

    // Start comes as the object is made.
    public GameObject(float x, float y, float width, float height, params MonoBehaviour[] components)
    {
        transform = new Transform(this) { position = new Vector2(x, y) };
        box = new Vector2(width, height);
        this.components = components;
        Array.ForEach(components, c => c.gameObject = this);
        Array.ForEach(components, c => c.Send("Start"));
    }

    public void SetActive(bool value) => activeSelf = value;
}

public class MonoBehaviour
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

    public static void Instantiate(GameObject original, Transform parent)
    {
        Vector2 p = parent.position, q = original.transform.position;
        SceneManager.scene.Add(new GameObject(p.x + q.x, p.y + q.y, original.box.x, original.box.y,
            original.components.Select(c => (MonoBehaviour)c.MemberwiseClone()).ToArray()) { tag = original.tag });
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which destroys it after the current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => SceneManager.scene.Remove(obj);

    /// <summary>
    /// Finds only non-public methods, so a public Update or Start is never called, unlike Unity,
    /// which calls them whatever their access.
    /// </summary>
    internal void Send(string message, params object[] args) =>
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Rigidbody2D : MonoBehaviour
{
    public Vector2 velocity;

    // Falls, lands on boxes below its centre and reports each box it touches every frame, not once:
    // enough for these scripts.
    void Update()
    {
        velocity.y -= 9.81f * Time.deltaTime;
        transform.position.y += velocity.y * Time.deltaTime;
        foreach (var other in SceneManager.scene.Where(o => o.activeSelf && o != gameObject && o.box.x > 0))
        {
            Vector2 a = transform.position, b = other.transform.position, size = gameObject.box;
            if (Math.Abs(a.x - b.x) * 2 < size.x + other.box.x && Math.Abs(a.y - b.y) * 2 < size.y + other.box.y)
            {
                if (b.y < a.y)
                {
                    transform.position.y = b.y + (size.y + other.box.y) / 2;
                    velocity.y = 0;
                }
                Array.ForEach(gameObject.components, s => s.Send("OnCollisionEnter2D", new Collision2D(other)));
            }
        }
    }
}
