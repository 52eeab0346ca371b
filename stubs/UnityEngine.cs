// Stand-in for the Unity engine, which can't be had here: only what the scripts and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using Numerics = System.Numerics;

namespace UnityEngine;

public record struct Vector2 (float x, float y);

public record struct Vector3 (float x, float y, float z)
{
    public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion
{
    public Numerics.Quaternion value;

    public Vector3 eulerAngles
    {
        get
        {
            var m = Numerics.Matrix4x4.CreateFromQuaternion(value);
            var x = Degrees(MathF.Asin(Math.Clamp(-m.M32, -1, 1)));
            if (MathF.Abs(m.M32) > 0.9999f)
            {
                return new Vector3(x, Degrees(MathF.Atan2(-m.M13, m.M11)), 0);
            }
            return new Vector3(x, Degrees(MathF.Atan2(m.M31, m.M33)), Degrees(MathF.Atan2(m.M12, m.M22)));
        }
    }

    static float Degrees (float radians) => (radians * 180 / MathF.PI + 360) % 360;
}

public class Object
{
    public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
    {
        // The copy gets only the tag and a new transform, and it is active even when the original
        // is not; Unity clones every component and keeps the original's active state.
        var copy = new GameObject { tag = original.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }
}

public class GameObject : Object
{
    static List<GameObject> scene = new List<GameObject>();
    List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public bool activeSelf = true;
    public Transform transform;

    public GameObject ()
    {
        transform = AddComponent<Transform>();
        scene.Add(this);
    }

    public void SetActive (bool value) => activeSelf = value;

    public T AddComponent<T> () where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T> () => components.OfType<T>().FirstOrDefault();

    public void SendMessage (string name)
    {
        foreach (var component in components.ToArray())
        {
            // Only public methods are found, and an object with no such method is passed over
            // silently; Unity also reaches non-public methods and by default logs an error when no
            // receiver exists.
            component.GetType().GetMethod(name)?.Invoke(component, null);
        }
    }

    public static GameObject[] FindGameObjectsWithTag (string tag) => scene.Where(found => found.activeSelf && found.tag == tag).ToArray();
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T> () => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = new Quaternion { value = Numerics.Quaternion.Identity };

    public void Rotate (Vector3 eulers)
    {
        var radians = MathF.PI / 180;
        rotation.value = Numerics.Quaternion.Normalize(rotation.value * Numerics.Quaternion.CreateFromYawPitchRoll(eulers.y * radians, eulers.x * radians, eulers.z * radians));
    }
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
}

public class Collider : Component
{
}

public class NavMeshAgent : Behaviour
{
    public float speed;
}

public class NavMeshObstacle : Behaviour
{
}

public class Camera : Behaviour
{
    public static Camera main;
    public float fieldOfView;
}

public record struct Rect (float x, float y, float width, float height);

public static class Mathf
{
    public static float Lerp (float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Time
{
    public static float deltaTime;
}

public static class Input
{
    public static string held;

    public static bool GetKey (string name) => name == held;
}

public static class GUI
{
    public static string clicked;

    public static bool Button (Rect position, string text) => text == clicked;
}

public static class Debug
{
    public static void Log (object message) => Console.WriteLine(message);
}

public static class Application
{
    public static string loadedLevelName;

    public static void LoadLevel (string name) => loadedLevelName = name;
}
