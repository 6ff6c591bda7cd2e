// A plain stand-in for Unity, its UI and its ad service: only the members that src/ and example/ call.
// Nothing is drawn or heard and nothing goes on the network.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component { }

    public class GameObject
    {
        public static List<GameObject> scene = new List<GameObject>();
        public string name;
        public GameObject parent;
        public List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
            scene.Add(this);
        }

        public bool activeInHierarchy { get { return active && (parent == null || parent.activeInHierarchy); } }

        public void SetActive(bool value) { active = value; }

        public static GameObject Find(string name) { return scene.Find(o => o.name == name && o.activeInHierarchy); }

        public T GetComponent<T>() where T : Component { return (T)components.Find(c => c is T); }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        /// <summary>
        /// A method that no component has is silently skipped, unlike Unity, which logs an error by
        /// default.
        /// </summary>
        public void SendMessage(string method)
        {
            foreach (var component in components)
                component.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }

    public record struct Color(float r, float g, float b, float a);

    public class Sprite
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public bool loop, isPlaying;

        /// <summary>
        /// isPlaying stays true until Stop, unlike Unity, where it turns false once the clip ends.
        /// </summary>
        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory, unlike Unity, which keeps PlayerPrefs between runs.
        /// </summary>
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value) { ints[key] = value; }

        public static int GetInt(string key) { return ints.GetValueOrDefault(key); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool isSupported = true;
        public static int shown;
        static bool initialized;

        public static void Initialize(string gameId, bool testMode) { initialized = true; }

        public static bool IsReady() { return initialized; }

        public static void Show() { shown++; }
    }
}
