// Stand-in for Unity's UI components (UnityEngine.UI), UnityEvent and SceneManager: state only, nothing drawn.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private readonly List<System.Action> listeners = new List<System.Action>();

        public void AddListener(System.Action call) => listeners.Add(call);

        public void Invoke() => listeners.ForEach(call => call());
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public readonly UnityEvent onClick = new UnityEvent();
    }

    public class Image : Component
    {
        public float fillAmount;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;

        /// <summary>
        /// Every root of every scene; Unity returns only this scene's roots.
        /// </summary>
        public GameObject[] GetRootGameObjects() => GameObject.roots.ToArray();
    }

    public static class SceneManager
    {
        private static Scene active;

        public static Scene GetSceneByName(string name) => new Scene { name = name };
        /// <summary>
        /// Always true here, unlike Unity's false for an unloaded scene.
        /// </summary>
        public static bool SetActiveScene(Scene scene)
        {
            active = scene;
            return true;
        }
        public static Scene GetActiveScene() => active;
    }
}
