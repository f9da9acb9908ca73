// Plain stand-in for the Unity engine, which can't be had here: only the members that src/ calls,
// and the engine's frame loop (Engine.Frame), which the host (the example or a test) runs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
    }

    public static class Mathf
    {
        public static float Floor(float f) => MathF.Floor(f);
    }

    public class Transform
    {
        public Vector3 position;
        Vector3 euler;

        // Handed back within 0 to 360, as Unity does.
        public Vector3 localEulerAngles
        {
            get => euler;
            set => euler = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
        }

        static float Wrap(float angle) => (angle % 360f + 360f) % 360f;

        // Moves in the object's own space, turned by its heading.
        public void Translate(float x, float y, float z)
        {
            double heading = euler.y * Math.PI / 180;
            float sin = (float)Math.Sin(heading), cos = (float)Math.Cos(heading);
            // Only the y angle turns the move here; Unity's Translate follows the object's full
            // rotation on all three axes.
            position = new Vector3(position.x + x * cos + z * sin, position.y + y, position.z - x * sin + z * cos);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public readonly Transform transform = new Transform();
        public bool activeSelf { get; private set; } = true;

        public GameObject() { all.Add(this); }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => activeSelf = value;
    }

    // The engine's part, run by the host: one call a frame, and a reset between scenes.
    public static class Engine
    {
        public static void Frame(float step)
        {
            Time.deltaTime = step;
            Time.time += step;
            var behaviours = GameObject.all.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (var behaviour in behaviours)
                Call(behaviour, "Update");
        }

        /// <summary>
        /// Only Start and Update are sent, and only when they take no parameters; Unity also sends
        /// Awake, OnEnable and other messages, which never run here.
        /// </summary>
        static void Call(MonoBehaviour behaviour, string message) =>
            behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(behaviour, null);

        // Clears the scene and the engine's own state; the device settings stay as the host set them.
        public static void Reset()
        {
            GameObject.all.Clear();
            Time.time = Time.deltaTime = 0;
            Input.mousePosition = new Vector3();
            Input.mouseButtons = new bool[3];
            Application.loadedLevelName = Application.openedURL = null;
        }
    }

    public static class Time
    {
        public static float time, deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static bool[] mouseButtons = new bool[3];
        public static bool GetMouseButton(int button) => mouseButtons[button];
    }

    public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;
        public static string loadedLevelName, openedURL;
        /// <summary>
        /// Only records the name; Unity goes on to replace the scene's objects with those of the
        /// named level.
        /// </summary>
        public static void LoadLevel(string name) => loadedLevelName = name;
        public static void OpenURL(string url) => openedURL = url;
    }

    public static class SystemInfo
    {
        public static string deviceModel = "PC";
    }

    public static class Screen
    {
        public static int width;
        public static float dpi;
    }

    public class AudioClip { }

    public class AudioSource : Component
    {
        public float volume = 1f;
        public readonly List<AudioClip> played = new List<AudioClip>();
        /// <summary>
        /// Records the clip and ignores volumeScale; Unity plays the sound at that scale.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
