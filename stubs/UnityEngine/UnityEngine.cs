// Stand-in for the Unity engine and its ad service: only what the scripts, start and tests call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public static implicit operator Vector2(Vector3 v) => new Vector2 { x = v.x, y = v.y };
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.GetComponent<Transform>();
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component { }
    public class Transform : Component { public Vector3 position; }
    public class RectTransform : Transform { public Vector2 anchoredPosition; }

    public class GameObject
    {
        private readonly List<Component> _components = new List<Component>();
        private bool _active = true;

        public GameObject() => _components.Add(new Transform { gameObject = this });

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            if (component is Transform) _components[0] = component;
            else _components.Add(component);
            Call(component, "Awake");
            Call(component, "OnEnable");
            return component;
        }

        public T GetComponent<T>() => (T)(object)_components.Find(c => c is T);

        public void SetActive(bool value)
        {
            if (_active == value) return;
            _active = value;
            _components.ForEach(c => Call(c, value ? "OnEnable" : "OnDisable"));
        }

        public void SendMessage(string name)
        {
            if (_active) _components.ForEach(c => Call(c, name));
        }

        private static void Call(Component component, string name) => component.GetType()
            .GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
    }

    public enum TouchPhase { Began, Moved }
    public struct Touch { public TouchPhase phase; public Vector2 position; }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static bool mouseDown, mouseHeld;
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>
        /// The button argument is ignored, so every button reads the one mouseDown flag, where
        /// Unity reports each button separately.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => mouseDown;
        public static bool GetMouseButton(int button) => mouseHeld;
    }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Application
    {
        public static string loadedLevelName;
        /// <summary>
        /// Only records and prints the name, where Unity would load that scene.
        /// </summary>
        public static void LoadLevel(string name) => Console.WriteLine("Loading scene " + (loadedLevelName = name));
    }
}

namespace UnityEngine.UI { internal class Graphic { } }

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported = true, isInitialized;
        public static int shown;
        /// <summary>
        /// Both arguments are ignored and initialization completes at once, so IsReady is true
        /// straight after.
        /// </summary>
        public static void Initialize(string gameId, bool testMode) => isInitialized = true;
        public static bool IsReady() => isInitialized;
        public static void Show() => shown++;
    }
}
