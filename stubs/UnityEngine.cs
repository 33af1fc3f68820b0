// A plain stand-in for the Unity engine: only what src/ calls.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a * (1 - t) + b * t;
}

public record struct Vector2(float x, float y)
{
    public static Vector2 zero => new();
    public static implicit operator Vector3(Vector2 v) => new(v.x, v.y, 0);
}

// The turn about z alone.
public record struct Quaternion(float z)
{
    public static Quaternion Euler(float x, float y, float z) => new(z);
    public Vector3 eulerAngles => new(0, 0, (z % 360 + 360) % 360);
}

public record Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 right => new(MathF.Cos(rotation.z * MathF.PI / 180), MathF.Sin(rotation.z * MathF.PI / 180), 0);
    public void Rotate(float x, float y, float z) => rotation = new(rotation.z + z);
}

public class GameObject
{
    public Transform transform = new();
    public List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// Unity's test is also false for destroyed objects; this stub checks only for null.
    /// </summary>
    public static implicit operator bool(Component component) => component != null;

    public static GameObject Instantiate(GameObject original)
    {
        var copy = new GameObject { transform = original.transform with { } };
        copy.components.AddRange(original.components.Select(c => (Component)c.MemberwiseClone()));
        copy.components.ForEach(c => c.gameObject = copy);
        SceneManager.loaded.Add(copy);
        return copy;
    }

    public static void Destroy(GameObject gameObject)
    {
        // Unity destroys the object after the current frame's updates; this stub removes it at
        // once.
        SceneManager.loaded.Remove(gameObject);
        gameObject.components.ForEach(c => SceneManager.Send(c, "OnDestroy"));
    }
}

public class MonoBehaviour : Component { internal bool started; }

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    internal HashSet<Collider2D> inside = new();
    public void MovePosition(Vector3 position) => transform.position = position;
}

public class Collider2D : Component { }

public class Camera : Component { public static Camera main; }

public enum KeyCode { Space }

public static class Input
{
    public static bool space, wasHeld;
    /// <summary>
    /// The key argument is ignored here, while Unity reports that key.
    /// </summary>
    public static bool GetKey(KeyCode key) => space;
    public static bool GetKeyUp(KeyCode key) => wasHeld && !space;
}

/// <summary>
/// Unity gives the measured time of the last frame; this stub always gives 1/60.
/// </summary>
public static class Time { public static float deltaTime => 1 / 60f; }

public static class Mathf { public static int FloorToInt(float f) => (int)MathF.Floor(f); }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Debug { public static void LogError(object message) => Console.WriteLine(message); }
