// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;

namespace UnityEngine;

public class Object
{
    internal static List<Object> live = new();

    public Object() => live.Add(this);

    public static Object[] FindObjectsOfType(Type type) => live.Where(type.IsInstanceOfType).ToArray();

    /// <summary>
    /// Removes the object at once in this stub, unlike Unity, which delays destruction until after
    /// the current Update loop.
    /// </summary>
    public static void Destroy(Object obj) => live.RemoveAll(o => o == obj || o is Component c && c.gameObject == obj);

    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    internal List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components[^1];
    }

    /// <summary>
    /// Only non-public methods get called in this stub, while Unity's SendMessage also calls public
    /// ones.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
}

public class MonoBehaviour : Component { }

public class SerializeField : Attribute { }

public class AudioClip : Object { }

public class AudioSource : Component
{
    public bool loop, isPlaying;
    public float volume;
    public AudioClip clip;

    public void Play() => isPlaying = true;
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class JsonUtility
{
    public static string ToJson(object obj) => JsonConvert.SerializeObject(obj);

    public static T FromJson<T>(string json) => JsonConvert.DeserializeObject<T>(json);
}
