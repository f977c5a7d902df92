/*
 * A lazily created singleton indicator: one GameObject, hidden at construction, with an Image
 * whose fill shows progress and a Text label. SetFill shows it and FollowCursor moves it to the
 * mouse position.
 */
using Render.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace Render.View.LoadingView
{
    /// <summary>The long-press indicator: a fill that follows the cursor, with a label.</summary>
    public class LoadingCycle
    {
        private static LoadingCycle singleton;
        public static LoadingCycle Singleton => singleton ??= new LoadingCycle();

        private readonly GameObject root = new GameObject("LoadingCycle");
        private readonly Image image;
        private readonly Text label;

        private LoadingCycle()
        {
            image = root.AddComponent<Image>();
            label = root.AddComponent<Text>();
            root.SetActive(false);
        }

        public float CurrentPercentage => image.fillAmount;

        public void SetFill(float fill, string locale)
        {
            image.fillAmount = fill;
            // Looks only in the shared config (no own list) and falls back to the key "loading"
            // when no entry or language matches.
            label.text = I18n.Translate("loading", null, locale);
            Display(true);
        }

        public void FollowCursor()
        {
            root.transform.position = Input.mousePosition;
        }

        public void Display(bool show)
        {
            root.SetActive(show);
        }
    }
}
