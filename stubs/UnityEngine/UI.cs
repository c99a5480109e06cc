// Stand-in for the Unity engine, which can't be had here (see README.md): the UI components and
// the scene manager that the scripts use.
using System;
using System.Linq;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Color color = Color.white;
        public float preferredWidth;

        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Text : Component
    {
        public string text = string.Empty;
        public Color color = Color.black;
    }

    public class Button : Component
    {
        /// <summary>What the editor wires to the button's click.</summary>
        public Action onClick;
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        internal readonly int handle;

        internal Scene(string name, int handle) { this.name = name; this.handle = handle; }

        /// <summary>Null for a scene that is not loaded.</summary>
        public string name { get; }
    }

    public static class SceneManager
    {
        public static int sceneCount { get { return Engine.scenes.Count; } }

        public static Scene GetSceneAt(int index) { return Engine.scenes[index]; }

        public static Scene GetSceneByName(string name) { return Engine.scenes.FirstOrDefault(s => s.name == name); }

        /// <summary>
        /// The scene is listed at once and built at the next frame; Single mode then closes the others.
        /// </summary>
        public static void LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
        {
            Engine.RequestLoad(sceneName, mode);
        }

        public static void UnloadSceneAsync(string sceneName)
        {
            Engine.Close(Engine.scenes.FirstOrDefault(s => s.name == sceneName));
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    // Only named in a using (Ghost_Script.cs); nothing in it is called.
    static class Unused { }
}
