// Stand-in for the Unity engine: only what the plug-in calls.
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    // The engine sends OnEnable to a component when it is added.
    public MonoBehaviour() => GetType().GetMethod("OnEnable", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public struct Vector2 { public float x, y; }

public static class Debug
{
    public static void Log(object message) => System.Console.WriteLine(message);
}
