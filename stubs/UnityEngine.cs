// Stand-in for the Unity engine, which does not run here: only the members that src/ and the
// example host call, each keeping what it is given. No rendering, physics, animation or hierarchy.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class SerializeFieldAttribute : Attribute { }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class ScriptableObject { }

    public class Texture2D { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public class GameObject
    {
        public bool activeSelf = true;
        public Transform transform;
        List<Component> components = new List<Component>();

        public GameObject() { transform = AddComponent<Transform>(); }

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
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

    public class MonoBehaviour : Component { }

    public class Transform : Component
    {
        public Vector3 eulerAngles;
        /// <summary>
        /// forward is a field of its own in this stub, apart from eulerAngles, while in Unity
        /// setting forward turns the transform.
        /// </summary>
        public Vector3 forward = new Vector3(0, 0, 1);
    }

    public class Camera : Component
    {
        /// <summary>
        /// Camera.main is a settable field in this stub, while in Unity it is a read-only property
        /// that finds the camera tagged MainCamera.
        /// </summary>
        public static Camera main;
    }

    public class Animator : Component
    {
        public string trigger;

        public void SetTrigger(string name) => trigger = name;
    }

    public class Material
    {
        public string name;
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public enum KeyCode { None, Space, Escape }

    public static class Input
    {
        // The key that the host holds down during one frame
        public static KeyCode heldKey;

        public static bool GetKeyDown(KeyCode key) => key == heldKey;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);
    }

    public static class Application
    {
        public static event Action quitting;

        /// <summary>
        /// Quit only raises quitting in this stub, whereas Unity also closes the player.
        /// </summary>
        public static void Quit() => quitting?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Slider : Component { public float value; }

    public class Toggle : Component { public bool isOn; }

    public class Text : Component { public string text; }
}

namespace UnityEngine.Rendering
{
    public class VolumeComponent { }

    public class FloatParameter { public float value; }

    public class VolumeProfile
    {
        public List<VolumeComponent> components = new List<VolumeComponent>();

        public bool TryGet<T>(out T component) where T : VolumeComponent
        {
            component = components.OfType<T>().FirstOrDefault();
            return component != null;
        }
    }

    public class Volume : Component
    {
        public VolumeProfile profile = new VolumeProfile();
    }
}

namespace UnityEngine.Rendering.HighDefinition
{
    public class HDRISky : VolumeComponent
    {
        public FloatParameter rotation = new FloatParameter();
    }
}
