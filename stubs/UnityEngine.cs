// A plain stand-in for Unity: what src/Assets calls, and the frames and touches the start drives.
global using Vector2 = System.Numerics.Vector2;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;
using static Player;

public class Object
{
    /// <summary>
    /// Removes the object at once, whereas Unity's Destroy delays destruction until after the
    /// current Update loop.
    /// </summary>
    public static void Destroy(GameObject obj) => live.Remove(obj);

    public static void DontDestroyOnLoad(GameObject target) => target.dontDestroyOnLoad = true;

    public static T FindObjectOfType<T>() => live.SelectMany(o => o.components).OfType<T>().FirstOrDefault();

    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
    {
        var copy = new GameObject(original.tag);
        copy.transform.position = position;
        original.components.ForEach(c => copy.Add((Component)c.MemberwiseClone()));
        return copy;
    }
}

public class GameObject : Object
{
    public string tag;
    public bool dontDestroyOnLoad;
    public Transform transform = new();
    public List<Component> components = new();

    /// <summary>
    /// The argument sets the tag here, whereas Unity's GameObject(string) sets the name.
    /// </summary>
    public GameObject(string tag = "Untagged")
    {
        this.tag = tag;
        live.Add(this);
    }

    public bool CompareTag(string tag) => this.tag == tag;

    public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

    internal Component Add(Component component)
    {
        component.gameObject = this;
        components.Add(component);
        Send(component, "Awake");
        return component;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    internal bool started;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component
{
    public void Invoke(string methodName, float time) => invokes.Add((Player.time + (decimal)time, this, methodName));
}

public class Transform
{
    public Vector2 position;
    public Transform parent;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    /// <summary>
    /// Mass is ignored and velocity never moves the position, while Unity divides force by mass and
    /// integrates velocity.
    /// </summary>
    public void AddForce(Vector2 force) => velocity += force * 0.02f;
}

public class Collision2D
{
    public GameObject gameObject;
}

public static class Vector2Members
{
    extension(Vector2 vector)
    {
        public static Vector2 zero => Vector2.Zero;
        public static Vector2 left => -Vector2.UnitX;
        public static Vector2 right => Vector2.UnitX;
        public Vector2 normalized => Vector2.Normalize(vector);
    }
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Random
{
    public static float Range(float min, float max) => System.Random.Shared.NextSingle() * (max - min) + min;
}

public enum KeyCode { A, D, LeftArrow, RightArrow }

public static class Input
{
    public static HashSet<KeyCode> held = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Player
{
    internal static decimal time;
    public static List<GameObject> live = new();
    internal static List<(decimal at, MonoBehaviour target, string method)> invokes = new();

    /// <summary>
    /// Only non-public methods are found, so a public Start or Update is never called here, unlike
    /// Unity.
    /// </summary>
    public static void Send(Component component, string message, params object[] args) =>
        component.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, args);

    public static void Frame()
    {
        var components = live.SelectMany(o => o.components).ToList();
        foreach (var component in components.Where(c => !c.started))
        {
            component.started = true;
            Send(component, "Start");
        }
        components.ForEach(c => Send(c, "FixedUpdate"));
        components.ForEach(c => Send(c, "Update"));
        time += 0.02m;
        foreach (var call in invokes.Where(i => i.at <= time).ToList())
        {
            invokes.Remove(call);
            Send(call.target, call.method);
        }
    }

    public static void Collide(GameObject a, GameObject b)
    {
        Touch(a, b);
        Touch(b, a);
    }

    static void Touch(GameObject a, GameObject b) => a.components.ToList().ForEach(c => Send(c, "OnCollisionEnter2D", new Collision2D { gameObject = b }));
}
