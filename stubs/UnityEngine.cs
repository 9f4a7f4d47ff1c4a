// A plain stand-in for Unity: 0.02 s fixed frames, box colliders, a camera along z at 100 pixels a unit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    List<IEnumerator> routines = [];

    public static void print(object message) => Console.WriteLine(message);

    public object SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);

    public void StartCoroutine(string methodName)
    {
        IEnumerator routine = (IEnumerator)SendMessage(methodName);
        if (routine.MoveNext())
            routines.Add(routine);
    }

    public void FixedFrame()
    {
        IEnumerator[] waiting = routines.ToArray();
        SendMessage("FixedUpdate");
        // Only WaitForSeconds yields are handled, counted down in 0.02 s fixed frames; Unity also
        // accepts null and other yields.
        foreach (IEnumerator routine in waiting)
            if (--((WaitForSeconds)routine.Current).frames == 0 && !routine.MoveNext())
                routines.Remove(routine);
        Input.touches = [];
    }
}

public class WaitForSeconds(float seconds)
{
    public int frames = (int)Math.Round(seconds / 0.02f);
}

public class GameObject
{
    public string name;
    public Transform transform = new();
    /// <summary>
    /// A new GameObject starts inactive in this stub, unlike Unity, where it starts active.
    /// </summary>
    public bool activeSelf;

    public void SetActive(bool value) => activeSelf = value;

    public static implicit operator bool(GameObject gameObject) => gameObject != null;
}

public class Transform
{
    public Vector3 position, localScale = new(1, 1, 1);
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
    {
        float dx = target.x - current.x, dy = target.y - current.y, dz = target.z - current.z;
        float distance = MathF.Sqrt(dx * dx + dy * dy + dz * dz), step = maxDistanceDelta / distance;
        return distance <= maxDistanceDelta ? target : new(current.x + dx * step, current.y + dy * step, current.z + dz * step);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public struct Touch
{
    public int tapCount;
    public Vector3 position;
}

public static class Input
{
    public static Touch[] touches = [];
    public static int touchCount => touches.Length;

    public static Touch GetTouch(int index) => touches[index];
}

public class Camera
{
    public static Camera main = new();

    public Ray ScreenPointToRay(Vector3 position) => new() { origin = new((position.x - 400) / 100, (position.y - 300) / 100, -10) };
}

public struct Ray
{
    public Vector3 origin;
}

public class RaycastHit
{
    public Vector3 point;
    public Collider collider;
}

public class Collider
{
    public GameObject gameObject;
}

public static class Physics
{
    public static List<Collider> colliders = [];

    /// <summary>
    /// This stub ignores the ray's direction and keeps the last overlapping box in the list, unlike
    /// Unity, which returns the nearest hit.
    /// </summary>
    public static bool Raycast(Ray ray, out RaycastHit hit)
    {
        hit = null;
        foreach (Collider collider in colliders)
        {
            Transform box = collider.gameObject.transform;
            if (Math.Abs(ray.origin.x - box.position.x) <= box.localScale.x / 2 && Math.Abs(ray.origin.y - box.position.y) <= box.localScale.y / 2)
                hit = new() { point = new(ray.origin.x, ray.origin.y, box.position.z - box.localScale.z / 2), collider = collider };
        }
        return hit != null;
    }
}
