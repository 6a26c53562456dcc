// Stand-in for the Unity engine, with only what the scripts and the example call. It draws and
// plays nothing; it writes one console line for what a player would see or hear.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    public static implicit operator bool(Object o) => o is not null;
}

public class GameObject : Object
{
    static readonly List<GameObject> made = new List<GameObject>();
    readonly List<Component> components = new List<Component>();

    public bool activeSelf { get; private set; } = true;

    public GameObject(string name)
    {
        this.name = name;
        made.Add(this);
    }

    public static GameObject Find(string name) => made.FindLast(o => o.name == name);

    public void SetActive(bool value)
    {
        activeSelf = value;
        Console.WriteLine(name + (value ? " shown" : " hidden"));
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this, name = name };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // Calls the method, private ones too, on each component that has it.
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
        {
            var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(component, value == null ? null : new[] { value });
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
}

public class MonoBehaviour : Component { }

public class Texture2D : Object { }

public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;

    public void Play() => Console.WriteLine("playing " + clip.name);

    public void Stop() => Console.WriteLine("stopped " + clip.name);

    public void PlayOneShot(AudioClip oneShot) => Console.WriteLine("playing " + oneShot.name);
}

public struct Rect
{
    public float x, y;
}

public static class Time
{
    public static float timeScale = 1;
    // One fixed frame of 0.02 s.
    public static float deltaTime => 0.02f;
}

// Kept in memory only.
public static class PlayerPrefs
{
    static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value)
    {
        ints[key] = value;
        Console.WriteLine($"saved {key} {value}");
    }
}
