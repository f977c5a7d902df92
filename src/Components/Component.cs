using Newtonsoft.Json.Linq;
using Render.Scenes;
using Render.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Render.Components
{
    /// <summary>
    /// One element of a scene or plugin: a GameObject named by the element id. A text shows its
    /// translation, a button also runs its jobs through the owner canvas, an audio is kept in
    /// App.audios; other types are a bare GameObject (a blank placeholder).
    /// </summary>
    public class Component
    {
        private readonly JObject element;
        private readonly GeScene owner;
        private readonly GameObject gameObject;
        private readonly Text text;

        public Component(JObject element, GeScene owner, GameObject parent)
        {
            this.element = element;
            this.owner = owner;
            gameObject = new GameObject((string)element["id"]);
            gameObject.transform.SetParent(parent.transform, false);
            switch ((string)element["type"])
            {
                case "text":
                    text = gameObject.AddComponent<Text>();
                    break;
                case "button":
                    text = gameObject.AddComponent<Text>();
                    gameObject.AddComponent<Button>().onClick.AddListener(() => owner.RunJobs(element.JArrayGet("jobs")));
                    break;
                case "audio":
                    App.audios.Add(this);
                    break;
            }

            Render();
        }

        public GameObject GetGameObject()
        {
            return gameObject;
        }

        /// <summary>Sets the text anew in the current language.</summary>
        public void Render()
        {
            if (text != null)
            {
                text.text = I18n.Translate((string)element["text"], owner.GetTranslations());
            }
        }

        public void Destroy()
        {
            Object.Destroy(gameObject);
        }
    }
}
