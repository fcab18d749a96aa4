// Stands in for the Unity engine: only the parts that the game's scripts and the example call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }
}

public class Component
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;

    public Transform transform => this;

    public void Translate(float x, float y, float z) => position = new Vector3(position.x + x, position.y + y, position.z + z);
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class Collision
{
    public GameObject gameObject;
}

public class GameObject
{
    public string name;
    public bool active = true;
    private List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    // Calls the method of that name, private or public, on each component that has one.
    public void SendMessage(string method, params object[] values)
    {
        foreach (Component component in components)
        {
            MethodInfo m = component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            m?.Invoke(component, values);
        }
    }
}

public static class Input
{
    // There is no phone here: whoever plays the engine's part sets the tilt.
    public static Vector3 acceleration;
}

public static class Random
{
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class PlayerPrefs
{
    private static Dictionary<string, int> ints = new();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => ints[key] = value;
}
