// Stand-in for the Unity engine (not rebuilt): only what src/ and the example use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string tag;
        public Transform transform = new();
        readonly List<Component> components = new();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// This stub's tag starts as null and compares against any string, whereas Unity's default
        /// tag is "Untagged" and Unity rejects tags that are not defined.
        /// </summary>
        public bool CompareTag(string other) => tag == other;

        /// <summary>
        /// Unlike Unity, which by default reports a missing receiver, this stub silently skips a
        /// method name that no component defines.
        /// </summary>
        public void SendMessage(string name, params object[] args)
        {
            foreach (var component in components)
                component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }
    }

    public class Component
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        static double clock;
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double due)> waiting = new();

        public static void Tick(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            clock += deltaTime;
            foreach (var entry in waiting.FindAll(entry => entry.due <= clock))
            {
                waiting.Remove(entry);
                entry.owner.StartCoroutine(entry.routine);
            }
        }

        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((this, routine, clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        public void StopAllCoroutines() => waiting.RemoveAll(entry => entry.owner == this);
    }

    public class WaitForSeconds(float seconds) { public float seconds = seconds; }
    public static class Time { public static float deltaTime; }
    public static class Application { public static bool quitRequested; public static void Quit() => quitRequested = true; }

    public static class Random
    {
        static readonly System.Random random = new();
        public static float value => (float)random.NextDouble();
        /// <summary>
        /// In this stub max is exclusive, since NextDouble stays below 1, while Unity's float Range
        /// can return max.
        /// </summary>
        public static float Range(float min, float max) => min + value * (max - min);
    }

    public struct Vector3(float x, float y, float z)
    {
        public float x = x, y = y, z = z;
        public float magnitude => (float)System.Math.Sqrt(x * x + y * y + z * z);
        /// <summary>
        /// A zero vector gives NaN in this stub, where Unity returns the zero vector.
        /// </summary>
        public Vector3 normalized => this * (1 / magnitude);
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
    }

    public struct Color(float r, float g, float b) { public float r = r, g = g, b = b; }

    public class Transform
    {
        public Vector3 position;
        public void Translate(Vector3 v) => position = new(position.x + v.x, position.y + v.y, position.z + v.z);
    }

    public class Material { public Color color; }
    public class Renderer : Component { public Material material = new(); }
    public class Collision { public GameObject gameObject; }
}

namespace UnityEngine.UI { public class Button : Component { public bool interactable = true; } }

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text = ""; }
    public class TMP_InputField : UnityEngine.Component { public string text = ""; }
}
