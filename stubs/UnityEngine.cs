// Stand-in for the Unity engine, which is not rebuilt: the members that the scripts call. Nothing is
// drawn; showing, hiding and sounds print a line. Engine is the host's part: scene and player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    /// <summary>
    /// The copy gets shallow member copies, keeps the source's name and never runs Awake. Unity
    /// also clones child objects, adds "(Clone)" to the name and runs Awake on an active copy.
    /// </summary>
    public static T Instantiate<T>(T original, Transform parent) where T : Object
    {
        Component lOriginal = original as Component;
        GameObject lSource = lOriginal.gameObject, lCopy = new GameObject(lSource.name) { _active = lSource._active };
        lCopy._components.Clear();
        foreach (Component lPart in lSource._components) lCopy.Attach((Component)lPart.MemberwiseClone(), false);
        lCopy.transform.parent = parent;
        return (T)(Object)lCopy._components[lSource._components.IndexOf(lOriginal)];
    }
}

public class GameObject : Object
{
    internal readonly List<Component> _components = new List<Component>();
    internal bool _active = true;
    public string tag;

    public GameObject(string name) { this.name = name; AddComponent<Transform>(); }

    public GameObject gameObject => this;
    public Transform transform => (Transform)_components[0];
    public bool activeSelf => _active;
    public bool CompareTag(string tag) => this.tag == tag;
    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
    /// <summary>
    /// Awake runs at once here even when the object is inactive. Unity runs it only once the object
    /// is first active.
    /// </summary>
    public Component AddComponent(Type componentType) => Attach((Component)Activator.CreateInstance(componentType), true);

    /// <summary>
    /// Hiding stops nothing here, and there is no OnEnable or OnDisable. Unity stops the coroutines
    /// of an object it deactivates.
    /// </summary>
    public void SetActive(bool value)
    {
        if (_active != value) Console.WriteLine((value ? "[show] " : "[hide] ") + name);
        _active = value;
    }

    internal Component Attach(Component pPart, bool pAwake)
    {
        pPart.gameObject = this;
        _components.Add(pPart);
        if (pAwake) pPart.Call("Awake", null);
        return pPart;
    }

    /// <summary>
    /// A message with no receiver passes silently here, whereas Unity logs an error by default.
    /// </summary>
    public void SendMessage(string methodName, object value = null) => _components.ForEach(c => c.Call(methodName, value));
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);

    internal void Call(string pMethod, object pValue)
    {
        MethodInfo lMethod = GetType().GetMethod(pMethod, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        lMethod?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, lMethod.GetParameters().Length == 0 ? null : new[] { pValue }, null);
    }
}

public class Transform : Component
{
    public Vector3 localPosition, localEulerAngles, localScale = Vector3.one;
    public Transform parent;
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Starts even on an inactive object, which Unity refuses with an error.
    /// </summary>
    public Coroutine StartCoroutine(IEnumerator routine) => new Coroutine { _routine = routine }.Step();
}

public class Coroutine
{
    internal static readonly List<Coroutine> _running = new List<Coroutine>();
    internal IEnumerator _routine;
    internal float _resumeAt;

    internal Coroutine Step()
    {
        _running.Remove(this);
        if (!_routine.MoveNext()) return this;
        _resumeAt = Time.time + ((_routine.Current as WaitForSeconds)?._seconds ?? 0);
        _running.Add(this);
        return this;
    }
}

public class WaitForSeconds(float seconds)
{
    internal readonly float _seconds = seconds;
}

public static class Time
{
    public static float time, deltaTime = 1 / 60f;
}

public class SerializeField : Attribute { }

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 zero => new Vector3(0, 0, 0);
    public static Vector3 one => new Vector3(1, 1, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
}

public struct Color { }

public class AudioClip : Object
{
    public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) => new AudioClip { name = name };
}

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("[sound] " + clip.name);
}

public class SphereCollider : Component
{
    public float radius;
}

public class Collision(GameObject other)
{
    public GameObject gameObject => other;
}

// Drawing and breaking belong to the renderer and the editor, which are not rebuilt.
public static class Debug
{
    public static bool developerConsoleVisible { get; set; }
    public static bool isDebugBuild => true;
    public static void Log(object message, Object context = null) => Console.WriteLine("[log] " + message);
    public static void LogWarning(object message, Object context = null) => Console.WriteLine("[warning] " + message);
    public static void LogError(object message, Object context = null) => Console.WriteLine("[error] " + message);
    public static void LogException(Exception exception, Object context = null) => Console.WriteLine("[exception] " + exception);
    public static void Assert(bool condition, object message = null) { if (!condition) Console.WriteLine("[assert] " + message); }
    public static void DrawLine(Vector3 start, Vector3 end, Color color = default, float duration = 0, bool depthTest = true) { }
    public static void DrawRay(Vector3 start, Vector3 dir, Color color = default, float duration = 0, bool depthTest = true) { }
    public static void Break() { }
    public static void ClearDeveloperConsole() { }
    public static void DebugBreak() { }
}

public static class Engine
{
    // A scene object with its component T; each serialized object or component field gets a new
    // object named after it, hidden as a prefab's unrevealed rows are.
    public static T Create<T>(string pName, bool pActive) where T : Component => (T)Create(typeof(T), pName, pActive);

    static Component Create(Type pType, string pName, bool pActive)
    {
        GameObject lObject = new GameObject(pName) { _active = pActive };
        Component lComponent = pType == typeof(Transform) ? lObject.transform : lObject.AddComponent(pType);
        foreach (FieldInfo lField in pType.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            bool lIsObject = lField.FieldType == typeof(GameObject);
            if (lField.IsDefined(typeof(SerializeField)) && (lIsObject || typeof(Component).IsAssignableFrom(lField.FieldType)))
            {
                Component lPart = Create(lIsObject ? typeof(Transform) : lField.FieldType, pName + "/" + lField.Name, false);
                lField.SetValue(lComponent, lIsObject ? lPart.gameObject : lPart);
            }
        }
        return lComponent;
    }

    // Plays frames of 1/60 s: coroutines, and the tweens on them, move only here.
    public static void Wait(float pSeconds)
    {
        for (int i = 0; i < Math.Round(pSeconds * 60); i++)
        {
            Time.time += Time.deltaTime;
            foreach (Coroutine lCoroutine in Coroutine._running.ToArray())
                if (Time.time >= lCoroutine._resumeAt) lCoroutine.Step();
        }
    }
}
