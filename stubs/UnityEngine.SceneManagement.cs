// Stand-in for Unity's scene management: scenes come from the host's table (UnityEngine.Host.cs).
using System;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name) => this.name = name;

        public string name { get; }
    }

    public static class SceneManager
    {
        // Done at the end of the current frame.
        public static void LoadScene(string sceneName)
        {
            if (Host.Scenes.ContainsKey(sceneName)) Host.pendingScene = sceneName;
            else Console.WriteLine($"error: scene {sceneName} is not in the build");
        }

        public static Scene GetActiveScene() => new Scene(Host.activeScene);

        // A kept object goes back to that scene and is destroyed with it.
        public static void MoveGameObjectToScene(GameObject go, Scene scene) => go.sceneName = scene.name;
    }
}
