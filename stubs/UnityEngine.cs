// Stand-in for the Unity engine: the members the scripts and host call; it draws and loads nothing.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine;

public class GameObject
{
    public string name;
    public bool activeSelf = true;
    public List<Component> components = new();
    public Transform transform;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }

    /// <summary>
    /// Only sets the flag, whereas Unity also calls OnEnable or OnDisable on the object's scripts.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() where T : Component => gameObject.components.Find(c => c is T) as T;
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Quaternion localRotation = Quaternion.Euler(0, 0, 0);

    public Vector3 forward => localRotation * Vector3.forward;
    public Vector3 right => localRotation * new Vector3(1, 0, 0);

    // Angles of the Z, then X, then Y turn, from 0 to 360.
    public Vector3 eulerAngles
    {
        get
        {
            Quaternion q = localRotation;
            return new Vector3(Degrees(MathF.Asin(Math.Clamp(2 * (q.w * q.x - q.y * q.z), -1, 1))),
                Degrees(MathF.Atan2(2 * (q.w * q.y + q.x * q.z), 1 - 2 * (q.x * q.x + q.y * q.y))),
                Degrees(MathF.Atan2(2 * (q.w * q.z + q.x * q.y), 1 - 2 * (q.x * q.x + q.z * q.z))));
        }
    }

    static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;

    public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);

    public void LookAt(Vector3 worldPosition)
    {
        N.Vector3 direction = N.Vector3.Normalize(worldPosition - position);
        localRotation = Quaternion.Euler(Degrees(-MathF.Asin(direction.Y)), Degrees(MathF.Atan2(direction.X, direction.Z)), 0);
    }
}

public class Renderer : Component
{
    public Material material = new();
}

public class Material
{
    Dictionary<string, float> floats = new();

    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats.GetValueOrDefault(name);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 forward => new Vector3(0, 0, 1);
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 left => new Vector3(-1, 0, 0);

    public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => N.Vector3.Add(a, b);
    public static Vector3 operator -(Vector3 a, Vector3 b) => N.Vector3.Subtract(a, b);
    public static Vector3 operator *(Vector3 a, float d) => N.Vector3.Multiply(a, d);
    public static Vector3 operator /(Vector3 a, float d) => N.Vector3.Divide(a, d);

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => N.Vector3.Lerp(a, b, Math.Clamp(t, 0, 1));

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Quaternion
{
    public float x, y, z, w;

    public static implicit operator N.Quaternion(Quaternion q) => new N.Quaternion(q.x, q.y, q.z, q.w);
    public static implicit operator Quaternion(N.Quaternion q) => new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };

    // Turns Z first, then X, then Y.
    public static Quaternion Euler(float x, float y, float z) =>
        N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);

    public static Quaternion AngleAxis(float angle, Vector3 axis) =>
        N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), angle * MathF.PI / 180);

    public static Quaternion operator *(Quaternion a, Quaternion b) => N.Quaternion.Multiply(a, b);
    public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation);
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Time
{
    public static float deltaTime;
}

// The host holds the axes.
public static class Input
{
    public static Dictionary<string, float> axes = new();

    /// <summary>
    /// An axis the host never set reads 0 here, whereas Unity throws for an axis name that is not
    /// set up.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Random
{
    /// <summary>
    /// NextSingle stays below 1, so max is never returned, whereas Unity's float Range can return
    /// max.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Application
{
    public static int loadedLevel;

    public static void LoadLevel(int index) { loadedLevel = index; Console.WriteLine("LoadLevel " + index); }
    public static void Quit() => Console.WriteLine("Quit");
    public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);
}
