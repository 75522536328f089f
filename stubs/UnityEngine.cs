// A plain stand-in for the Unity engine: what the scripts call, a scene and its frames.
global using Vector2 = UnityEngine.Vector3; // 2D: z is dropped
using System.Collections.Generic;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class GameObject
{
    public static List<GameObject> all = new();
    public string name;
    public bool activeSelf = true;
    public float? dieAt;
    public Transform transform;
    List<Component> parts = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }

    public Rigidbody rigidbody => (Rigidbody)parts.Find(c => c is Rigidbody);
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        parts.Add(c);
        // Start runs at once here, while Unity defers it until just before the component's first
        // Update.
        Call(c, "Start"); // before its first Update
        return c;
    }

    public void SendMessage(string method, object value = null) => parts.ForEach(c => Call(c, method, value));

    static void Call(Component c, string method, object value = null) =>
        c.GetType().GetMethod(method, Instance | Public | NonPublic)?.Invoke(c, value == null ? null : new[] { value });
}

public class Component
{
    public GameObject gameObject;
    public string name => gameObject.name;
    public Transform transform => gameObject.transform;
    public Rigidbody rigidbody => gameObject.rigidbody;

    /// <summary>
    /// Unity clones every component of the original, but this builds a fresh object with only its
    /// name, the position and a Rigidbody.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name) { transform = { position = position } }.AddComponent<Rigidbody>().gameObject;

    public static void Destroy(GameObject obj, float t) => obj.dieAt = Time.time + t;
}

public class MonoBehaviour : Component
{
}

public class Transform : Component
{
    public Vector3 position;
    public void Translate(Vector3 v) => position += v;
}

public enum ForceMode { Force, VelocityChange }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force, ForceMode mode = 0) => velocity += mode > 0 ? force : force * Time.deltaTime;
}

public class Collision
{
    public Transform transform, collider;
    public Collision(string name) => transform = collider = new GameObject(name).transform;
}

public struct Vector3
{
    public float x, y;
    public static Vector3 up = new(0, 1), right = new(1, 0);
    public Vector3(float x, float y, float z = 0) => (this.x, this.y) = (x, y);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y);
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f);
    public override string ToString() => $"({x:0.00}, {y:0.00})";
}

public struct Quaternion
{
    public static Quaternion identity;
}

public static class Time
{
    public static float deltaTime, time;

    public static void Step(float dt)
    {
        time += deltaTime = dt;
        GameObject.all.FindAll(g => g.activeSelf).ForEach(g => g.SendMessage("Update"));
        GameObject.all.RemoveAll(g => g.dieAt <= time);
    }
}

public static class Random
{
    public static float Range(float a, float b) => a + System.Random.Shared.NextSingle() * (b - a);
}

public enum TouchPhase { Began }

public struct Touch
{
    public TouchPhase phase;
    public Vector2 position;
}

public static class Input
{
    public static Touch[] touches = { };
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int i) => touches[i];
}

public struct Ray
{
    public Vector3 point;
}

public struct RaycastHit
{
    public Transform transform;
}

public class Camera
{
    public static Camera main = new();
    public Ray ScreenPointToRay(Vector3 p) => new() { point = p };
}

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        // Unity casts along the ray against colliders, but this returns the first active object
        // within 0.5 of the screen point on both x and y.
        hit.transform = GameObject.all.Find(o => o.activeSelf && (o.transform.position + ray.point * -1) is { x: >= -0.5f and <= 0.5f, y: >= -0.5f and <= 0.5f })?.transform;
        return hit.transform != null;
    }
}
