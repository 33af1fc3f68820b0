// A plain stand-in for the Unity engine: scenes, and the frame that runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.SceneManagement;

public record struct Scene(string name);

public static class SceneManager
{
    public static List<GameObject> loaded = new();
    public static Action builder;
    static Scene active;

    public static Scene GetActiveScene() => active;

    public static void LoadScene(string name)
    {
        loaded.ToList().ForEach(Component.Destroy);
        active = new(name);
        // Unlike Unity, which completes the load in the next frame, this stub destroys the loaded
        // objects and runs builder at once.
        builder();
    }

    public static void Frame()
    {
        var objects = loaded.ToList();
        IEnumerable<T> Loaded<T>() => objects.Where(loaded.Contains).SelectMany(o => o.components).OfType<T>();
        foreach (var behaviour in Loaded<MonoBehaviour>())
        {
            if (!behaviour.started) Send(behaviour, "Start");
            behaviour.started = true;
            Send(behaviour, "Update");
        }
        foreach (var body in Loaded<Rigidbody2D>())
        {
            body.transform.position += body.velocity * Time.deltaTime;
            foreach (var trigger in Loaded<Collider2D>())
            {
                var (p, q) = (body.transform.position, trigger.transform.position);
                // Unity uses collider shapes, but this stub counts only centre distances up to 1.
                if (float.Hypot(p.x - q.x, p.y - q.y) > 1) body.inside.Remove(trigger);
                else if (body.inside.Add(trigger))
                    body.gameObject.components.ForEach(c => Send(c, "OnTriggerEnter2D", trigger));
            }
        }
        Input.wasHeld = Input.space;
    }

    internal static void Send(Component component, string message, params object[] args) =>
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);
}
