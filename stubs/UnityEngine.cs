// Stand-in for the Unity engine, not Unity itself: only the members the game's scripts call,
// doing what they do in Unity so the scripts really run. The host side is in UnityEngine.Host.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        // The object is taken out of its scene, so a scene load leaves it alone.
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).sceneName = null;

        /// <summary>
        /// This Destroy removes the object at once and accepts only GameObjects, unlike Unity,
        /// which waits until the end of the frame and can also destroy a single component.
        /// </summary>
        public static void Destroy(Object obj) => Host.Remove((GameObject)obj);
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal string sceneName;
        internal bool destroyed;

        public bool activeSelf { get; private set; } = true;

        public GameObject()
        {
            name = "New Game Object";
            Host.Add(this);
        }

        public static GameObject Find(string name) => Host.objects.FirstOrDefault(o => o.activeSelf && o.name == name);

        public void SetActive(bool value) => activeSelf = value;

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// No Awake or OnEnable is called here, unlike Unity, which calls them as the component is
        /// added.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        public void Invoke(string methodName, float time) => Host.Schedule(this, methodName, time);
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public float volume { get; set; } = 1f;

        public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip?.name);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color operator +(Color x, Color y) => new Color(x.r + y.r, x.g + y.g, x.b + y.b, x.a + y.a);

        public static Color operator -(Color x, Color y) => new Color(x.r - y.r, x.g - y.g, x.b - y.b, x.a - y.a);
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        // The desktop's resolution.
        public static Resolution currentResolution => new Resolution { width = 2560, height = 1440 };

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) =>
            Console.WriteLine($"screen: {width}x{height} fullscreen={fullscreen} {preferredRefreshRate}Hz");
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine("open: " + url);
    }

    public static class Input
    {
        public static bool GetMouseButtonDown(int button) => button == 0 && Host.mouseDown;
    }
}
