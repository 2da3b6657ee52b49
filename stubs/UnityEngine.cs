// Plain stand-in for the Unity engine: only the members that the menu and its start call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// This stub searches components of inactive objects too, unlike Unity's FindObjectOfType,
    /// which skips inactive objects.
    /// </summary>
    public static Object FindObjectOfType(Type type) => GameObject.all.SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
}

public class Component : Object
{
    public GameObject gameObject;
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
}

public class GameObject : Object
{
    public static List<GameObject> all = [];
    public List<Component> components = [];
    public string name, tag;
    public bool activeSelf = true;

    public GameObject(string name, string tag = "")
    {
        this.name = name;
        this.tag = tag;
        all.Add(this);
    }

    /// <summary>
    /// This stub only sets the flag, unlike Unity, which also runs OnEnable/OnDisable and changes
    /// the children's active state.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => all.Find(g => g.activeSelf && g.name == name);
    public static GameObject FindGameObjectWithTag(string tag) => all.Find(g => g.activeSelf && g.tag == tag);

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity runs the new component's Awake here, but this stub runs nothing. Start runs only
        // when called.
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>Calls the method on each component; false when none has it.</summary>
    public bool call(string name)
    {
        bool taken = false;
        foreach (Component component in components.ToArray())
        {
            MethodInfo method = component.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            method?.Invoke(component, null);
            taken |= method != null;
        }
        return taken;
    }

    public void SendMessage(string name)
    {
        if (!call(name))
        {
            Console.WriteLine("SendMessage " + name + " has no receiver!");
        }
    }
}

public class Camera
{
    public static GameObject main => GameObject.FindGameObjectWithTag("MainCamera");
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine("AudioSource plays on " + gameObject.name);
}

public class Application
{
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}

public class Sprite
{
}

/// <summary>Kept in prefs.txt.</summary>
public class PlayerPrefs
{
    static Dictionary<string, string> read() => File.Exists("prefs.txt") ? File.ReadAllLines("prefs.txt").Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : [];

    static void set(string key, object value)
    {
        Dictionary<string, string> prefs = read();
        prefs[key] = value.ToString();
        File.WriteAllLines("prefs.txt", prefs.Select(p => p.Key + "=" + p.Value));
    }

    public static bool HasKey(string key) => read().ContainsKey(key);
    public static string GetString(string key) => read().GetValueOrDefault(key, "");
    public static int GetInt(string key) => int.Parse(read().GetValueOrDefault(key, "0"));
    public static void SetString(string key, string value) => set(key, value);
    public static void SetInt(string key, int value) => set(key, value);
}

public class Screen
{
    public static int sleepTimeout;
    public static ScreenOrientation orientation;
}

public class SleepTimeout
{
    public const int NeverSleep = -1;
}

public enum ScreenOrientation
{
    LandscapeLeft = 3
}
