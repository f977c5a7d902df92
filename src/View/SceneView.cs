using UnityEngine;

namespace Render.View
{
    /// <summary>What a scene or plugin draws on: a root GameObject with its Canvas.</summary>
    public class SceneView
    {
        public readonly GameObject root;
        private readonly Canvas canvas;

        public SceneView(string name)
        {
            root = new GameObject(name);
            canvas = root.AddComponent<Canvas>();
        }

        public void SetSortingOrder(int order)
        {
            canvas.sortingOrder = order;
        }
    }
}
