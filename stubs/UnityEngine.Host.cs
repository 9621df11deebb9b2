// Stand-in for what Unity's player loop and scene files do, used only by the start (example/)
// and the tests: a table of scene builders, a reset to an empty world, one frame step, a mouse
// click and the list of live objects. Time runs at 60 frames a second.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        public const int FramesPerSecond = 60;

        // Scene name -> builder that creates the scene's objects, as a scene file would.
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<(MonoBehaviour target, string method, int frame)> invokes = new List<(MonoBehaviour, string, int)>();
        static int frame;
        static bool clicked;
        internal static bool mouseDown;
        internal static string activeScene, pendingScene;

        public static List<GameObject> Objects => objects.ToList();

        public static void Reset()
        {
            objects.Clear();
            invokes.Clear();
            frame = 0;
            clicked = mouseDown = false;
            activeScene = pendingScene = null;
            EasyMessageBox.boxes.Clear();
        }

        public static void Click() => clicked = true;

        // One frame: Start for new behaviours, then the host's input, Update, due Invokes and a pending scene load.
        public static void Step(Action input = null)
        {
            frame++;
            mouseDown = clicked;
            clicked = false;
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                if (!Live(b)) continue;
                b.started = true;
                Call(b, "Start");
            }
            if (input != null) Run(input);
            foreach (var b in Behaviours().Where(b => b.started))
            {
                if (Live(b)) Call(b, "Update");
            }
            foreach (var i in invokes.Where(i => i.frame <= frame).ToList())
            {
                if (invokes.Remove(i)) Call(i.target, i.method);
            }
            mouseDown = false;
            if (pendingScene != null) Load();
        }

        internal static void Add(GameObject go)
        {
            go.sceneName = activeScene;
            objects.Add(go);
        }

        internal static void Remove(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            invokes.RemoveAll(i => i.target.gameObject == go);
        }

        internal static void Schedule(MonoBehaviour target, string method, float seconds) =>
            invokes.Add((target, method, frame + (int)Math.Round(seconds * FramesPerSecond)));

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static bool Live(MonoBehaviour b) => !b.gameObject.destroyed && b.gameObject.activeSelf && b.enabled;

        static void Load()
        {
            var name = pendingScene;
            pendingScene = null;
            foreach (var o in objects.Where(o => o.sceneName != null).ToList()) Remove(o);
            activeScene = name;
            Scenes[name]();
            Console.WriteLine("scene: " + name);
        }

        // Calls a method by name, private too, as Unity does for Start, Update and Invoke.
        static void Call(MonoBehaviour target, string method)
        {
            var m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null) Run(() => m.Invoke(target, null));
        }

        // As in Unity, a script's exception is printed and the game goes on.
        static void Run(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                var cause = (e as TargetInvocationException)?.InnerException ?? e;
                Console.WriteLine($"error: {cause.GetType().Name}: {cause.Message}");
            }
        }
    }
}
