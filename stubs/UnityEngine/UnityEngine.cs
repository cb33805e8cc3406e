// A plain stand-in for the Unity engine: only what the game's scripts call, with no physics, rendering or sound.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute { }

public class GameObject
{
    internal static List<GameObject> loaded = new();
    internal List<Component> components = new();
    public string tag = "Untagged";
    public Transform transform;

    public GameObject() { loaded.Add(this); transform = AddComponent<Transform>(); }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    internal bool started;
    public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));
    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class Transform : Component
{
    public Vector3 position, eulerAngles;
    public void Rotate(float x, float y, float z) => eulerAngles += new Vector3(x, y, z);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
}

public static class Mathf
{
    public const float PI = MathF.PI;
    public static float Sin(float f) => MathF.Sin(f);
}

public static class Time { public static float time, deltaTime; }

public enum RigidbodyConstraints { FreezePositionZ = 1, FreezeRotationX = 2, FreezeRotationY = 4 }

public class Rigidbody : Component
{
    public Vector3 velocity;
    public bool freezeRotation;
    public RigidbodyConstraints constraints;
    public void AddRelativeForce(float x, float y, float z) => velocity += new Vector3(x, y, z);
}

public class Collider : Component { public bool enabled = true; }
public class BoxCollider : Collider { }
public class CapsuleCollider : Collider { }
public class Collision { public GameObject gameObject; }
public class AudioClip { }

public class AudioSource : Component
{
    public bool isPlaying;
    public void PlayOneShot(AudioClip clip, float volumeScale) => isPlaying = true;
    public void Stop() => isPlaying = false;
}

public class ParticleSystem : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public enum KeyCode { Space, A, D, L, C, Escape }

public static class Input
{
    internal static HashSet<KeyCode> held = new(), before = new();
    public static bool GetKey(KeyCode key) => held.Contains(key);
    public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
}

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class Application
{
    public static bool isQuitting;
    public static void Quit() => isQuitting = true;
}

// The host's part: plays the loaded level frame by frame.
public static class Engine
{
    internal static List<(MonoBehaviour target, string method, float due)> invokes = new();
    public static bool levelLoaded => GameObject.loaded.Count > 0;

    public static void Tick(float deltaTime, params KeyCode[] held)
    {
        (Input.before, Input.held) = (Input.held, new(held));
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        foreach (var behaviour in GameObject.loaded.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList())
        {
            if (!behaviour.enabled) continue;
            if (!behaviour.started) { behaviour.started = true; behaviour.Call("Start"); }
            behaviour.Call("Update");
        }
        foreach (var invoke in invokes.Where(i => i.due <= Time.time).ToList())
            if (invokes.Remove(invoke)) invoke.target.Call(invoke.method);
    }

    public static void Collide(GameObject gameObject, GameObject other)
    {
        if (gameObject.components.OfType<Collider>().Any(c => c.enabled))
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>())
                behaviour.Call("OnCollisionEnter", new Collision { gameObject = other });
    }
}
