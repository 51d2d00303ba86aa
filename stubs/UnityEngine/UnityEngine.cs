// A plain stand-in for the Unity engine, the host these machines lack. It is not the engine: no
// renderer, physics solver or scene loading. It holds only the members the game's scripts call,
// plus the few a host needs to drive them (AddComponent, SendMessage, input, time, and what a
// scene load or quit asked for).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal float destroyAt = float.PositiveInfinity;

        // As in Unity, a destroyed object compares equal to null.
        internal virtual bool destroyed => Time.time >= destroyAt;

        /// <summary>
        /// In Unity the object lives until after the current Update loop. Here a delay of 0 makes
        /// it compare equal to null at once. A later call can only bring the time forward, never
        /// push it back.
        /// </summary>
        public static void Destroy(Object obj, float t = 0)
        {
            if (obj is not null) obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var clone = new GameObject(original.name) { tag = original.tag };
            clone.SetActive(original.activeSelf);
            clone.components.Clear();
            foreach (var component in original.components)
            {
                var copy = (Component)component.MemberwiseClone();
                copy.gameObject = clone;
                copy.destroyAt = float.PositiveInfinity;
                clone.components.Add(copy);
            }
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        public static bool operator ==(Object a, Object b) =>
            a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        public Transform transform => GetComponent<Transform>();
        public bool activeSelf => active;
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>()
        {
            foreach (var component in components)
                if (component is T found) return found;
            return default;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        // Calls the method of that name, whatever its access, on each MonoBehaviour of an active
        // object, as Unity calls Start, Update, OnTriggerEnter and the other messages.
        public void SendMessage(string methodName, object value = null)
        {
            if (this == null || !active) return;
            foreach (var component in components.ToArray())
            {
                if (component is not MonoBehaviour || component == null) continue;
                var method = component.GetType().GetMethod(methodName,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A component without the method is skipped silently. Unity's default SendMessage
                // logs an error when no component on the object has a receiver.
                if (method == null) continue;
                try { method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value }); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Throw(e.InnerException); }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        internal override bool destroyed => base.destroyed || gameObject.destroyed;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Debug.Log(message);
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Vector3 euler;

        public Vector3 localEulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        public Quaternion rotation
        {
            get => Quaternion.Euler(euler.x, euler.y, euler.z);
            set => localEulerAngles = value.eulerAngles;
        }

        public void Rotate(Vector3 eulerAngles) => localEulerAngles = euler + eulerAngles;

        internal static float Wrap(float angle) => (angle % 360 + 360) % 360;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 position { get => transform.position; set => transform.position = value; }
        /// <summary>
        /// Velocity changes at once by force times deltaTime. Unity applies the force during the
        /// next physics step and divides it by the body's mass.
        /// </summary>
        public void AddForce(Vector3 force) => velocity = velocity + force * Time.deltaTime;
        public void MovePosition(Vector3 position) => this.position = position;
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    // One orientation, kept as Euler angles in [0, 360).
    public struct Quaternion
    {
        public Vector3 eulerAngles { get; private set; }
        public static Quaternion identity => Euler(0, 0, 0);
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { eulerAngles = new Vector3(Transform.Wrap(x), Transform.Wrap(y), Transform.Wrap(z)) };
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color HSVToRGB(float H, float S, float V)
        {
            float h = (H % 1 + 1) % 1 * 6, c = V * S, x = c * (1 - Math.Abs(h % 2 - 1)), m = V - c;
            var (r, g, b) = (int)h switch
            {
                0 => (c, x, 0f), 1 => (x, c, 0f), 2 => (0f, c, x),
                3 => (0f, x, c), 4 => (x, 0f, c), _ => (c, 0f, x),
            };
            return new Color(r + m, g + m, b + m, 1);
        }
    }

    public enum KeyCode { Space, R }

    public class Material
    {
        readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public void SetColor(string name, Color color) => colors[name] = color;
        public Color GetColor(string name) => colors.TryGetValue(name, out var color) ? color : default;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
    }

    public class MeshRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text;
        public Color color;
    }

    public class AudioSource : Component
    {
        // The host sets it back to false when the clip ends.
        public bool isPlaying { get; set; }
        /// <summary>
        /// Play only sets the flag, and scripts or tests may also write it here. In Unity,
        /// isPlaying is read-only and follows the actual playback.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public class Mesh : Object { }

    public static class Input
    {
        // Set by the host: axis values, held keys, and the keys pressed this frame.
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var value) ? value : 0;
        public static bool GetKey(KeyCode key) => heldKeys.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Time
    {
        // Moved on by the host.
        public static float deltaTime = 0.02f;
        public static float time = 0;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
    }

    public static class Application
    {
        // Read by the host: the scene last asked for, and whether quitting was asked.
        public static string loadedLevelName;
        public static bool quitRequested;
        /// <summary>
        /// Only the name is recorded and no scene changes. In Unity the scene is replaced, so here
        /// the host must rebuild it, as Scene06.Frame does.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;
        public static void Quit() => quitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

// Start1.cs names this namespace; a namespace with no type is not kept in the assembly.
namespace UnityEngine.SceneManagement
{
    internal class Placeholder { }
}
