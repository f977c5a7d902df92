/*
 * Two lazily created singleton popups, each one root GameObject shown or hidden by Display. The
 * sign-in popup translates its title and close texts on every Display call for the language given.
 * Its close button calls Display(false, null), which also re-translates them in the current
 * locale.
 */
using Render.Scenes;
using Render.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.Popup
{
    /// <summary>The sign-in popup: a title in the chosen language and a close button.</summary>
    public class PopupSigninSignup
    {
        private static PopupSigninSignup singleton;
        public static PopupSigninSignup Singleton => singleton ??= new PopupSigninSignup();

        private readonly GameObject root = new GameObject("PopupSigninSignup");
        private readonly Text title;
        private readonly Text close;
        private GeScene geScene;
        /// <summary>
        /// Reports the root's own active flag, not whether it is active in the hierarchy.
        /// </summary>
        public bool isActive => root.activeSelf;

        private PopupSigninSignup()
        {
            title = root.AddComponent<Text>();
            GameObject closeObject = new GameObject("close");
            closeObject.transform.SetParent(root.transform, false);
            close = closeObject.AddComponent<Text>();
            closeObject.AddComponent<Button>().onClick.AddListener(() => Display(false, null));
        }

        /// <summary>The scene the popup shows over.</summary>
        public void SetGeScene(GeScene scene)
        {
            geScene = scene;
        }

        public void Display(bool show, string lang)
        {
            title.text = I18n.Translate("signin", null, lang);
            close.text = I18n.Translate("close", null, lang);
            root.SetActive(show);
        }
    }

    public class PopupLoading
    {
        private static PopupLoading singleton;
        public static PopupLoading Singleton => singleton ??= new PopupLoading();

        /// <summary>
        /// A new GameObject starts active, so this popup shows until Display(false) is called.
        /// </summary>
        private readonly GameObject root = new GameObject("PopupLoading");

        public void Display(bool show)
        {
            root.SetActive(show);
        }
    }
}
