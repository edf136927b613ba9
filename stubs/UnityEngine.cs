// Stand-in for the Unity engine, not the engine: just the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object {
    public string name;

    // Copies the prefab with its components and their field values.
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
        GameObject prefab = (GameObject)original, copy = new GameObject(prefab.name + "(Clone)");
        foreach (Component c in prefab.components.Skip(1)) {
            Component k = (Component)c.MemberwiseClone();
            k.gameObject = copy;
            copy.components.Add(k);
        }
        copy.transform.position = position;
        return copy;
    }
}

public class GameObject : Object {
    internal static readonly List<GameObject> scene = new List<GameObject>();
    internal readonly List<Component> components = new List<Component>();
    public readonly Transform transform;
    public int layer;

    public GameObject(string name) {
        this.name = name;
        scene.Add(this);
        transform = (Transform)AddComponent(typeof(Transform));
    }

    public Component AddComponent(Type type) {
        Component c = (Component)Activator.CreateInstance(type);
        c.gameObject = this;
        components.Add(c);
        return c;
    }

    public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

    public static GameObject Find(string name) { return scene.Find(g => g.name == name); }

    // Calls the method on the object's scripts, as the engine calls Start or Update.
    public void SendMessage(string methodName) {
        foreach (Component c in components)
            c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
    public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
}

public class MonoBehaviour : Component { }

public class Transform : Component, IEnumerable {
    public Vector3 position, localScale = new Vector3(1, 1, 1);
    private readonly List<Transform> children = new List<Transform>();
    public Transform parent { set { value.children.Add(this); } }
    public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
}

public struct Vector2 {
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3 {
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion { public static Quaternion identity; }

public struct Color { public float a; }

public class SpriteRenderer : Component { public Color color = new Color { a = 1 }; }

public class TextMesh : Component { public string text; }

public class AudioSource : Component {
    public float volume = 1;
    public bool isPlaying;
    public void Play() { isPlaying = true; }
}

// An orthographic camera 10 units high at the origin; the last one made is the main camera.
public class Camera : Component {
    public static Camera main;

    public Camera() { main = this; }

    public Vector3 ScreenToWorldPoint(Vector3 p) {
        float unit = 10f / Screen.height;
        return new Vector3((p.x - Screen.width / 2f) * unit, (p.y - Screen.height / 2f) * unit, p.z);
    }
}

public static class Screen { public static int width = 1280, height = 720; }

public enum KeyCode { None, Escape }

public enum SystemLanguage { English, Russian }

// The start sets the pointer and the key that goes down in this frame.
public static class Input {
    public static Vector3 mousePosition;
    public static KeyCode keyDown;
    public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
}

// Loading a level ends the objects of the one before and keeps the level's name.
public static class Application {
    public static SystemLanguage systemLanguage;
    public static string loadedLevelName;

    public static void LoadLevel(string name) {
        GameObject.scene.Clear();
        loadedLevelName = name;
    }
}

public static class Mathf {
    public static float Sqrt(float f) { return (float)Math.Sqrt(f); }
    public static float Pow(float f, float p) { return (float)Math.Pow(f, p); }
    public static float Clamp01(float f) { return Math.Clamp(f, 0f, 1f); }
}

public static class Debug {
    public static void Log(object message) { Console.WriteLine(message); }
}
