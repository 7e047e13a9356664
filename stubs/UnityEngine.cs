// Stand-in for the Unity engine: what the scripts call, and the frame loop that runs them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // Copies component types only, with default field values, and ignores rotation; Unity also
        // copies field values.
        var copy = new GameObject(original.name + "(Clone)", original.components.Select(c => c.GetType()).ToArray());
        copy.transform.position = position;
        Engine.scene.Add(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public string name;
    public Transform transform = new();
    public List<Component> components;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        this.components = components.Select(type => (Component)Activator.CreateInstance(type)).ToList();
        this.components.ForEach(c => c.gameObject = this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    private bool started;

    // Sends a message as Unity does, Start before the first
    internal void Send(string message, params object[] args)
    {
        if (!started)
        {
            started = true;
            Send("Start");
        }
        // Finds only non-public methods, unlike Unity, which also calls public ones.
        GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
    }
}

public class Transform { public Vector3 position; }

public class Rigidbody2D : Component
{
    public Vector2 position => transform.position;
    /// <summary>
    /// Moves the object at once, whereas Unity moves the body during the next physics step.
    /// </summary>
    public void MovePosition(Vector2 position) => transform.position = position;
}

public class Animator : Component
{
    public Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
}

public class Collision2D { public GameObject gameObject; }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public float magnitude => MathF.Sqrt(x * x + y * y);
    public void Set(float x, float y) => this = new Vector2(x, y);
    public void Normalize() => this = new Vector2(x / magnitude, y / magnitude);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
}

public struct Quaternion { public static Quaternion identity; }

public static class Mathf { public static bool Approximately(float a, float b) => MathF.Abs(a - b) < 1e-6f; }

public enum KeyCode { Space }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

/// <summary>
/// Fixed here, unlike Unity's measured per-frame time.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<KeyCode> keysDown = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

// The scene's objects, and one frame in Unity's order
public static class Engine
{
    public static List<GameObject> scene = new();

    public static void Frame()
    {
        Send(scene, "FixedUpdate");
        var objects = scene.ToArray();
        foreach (var o in objects)
        {
            Vector3 a = o.transform.position;
            // Any two objects within 1 unit on both axes touch here with no Collider2D, which
            // Unity requires.
            foreach (var other in objects.Where(b => b != o && MathF.Abs(b.transform.position.x - a.x) <= 1 && MathF.Abs(b.transform.position.y - a.y) <= 1))
            {
                Send(new[] { o }, "OnCollisionStay2D", new Collision2D { gameObject = other });
            }
        }
        Send(scene, "Update");
        Input.keysDown.Clear();
    }

    private static void Send(IEnumerable<GameObject> objects, string message, params object[] args)
    {
        foreach (var behaviour in objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray()) behaviour.Send(message, args);
    }
}
