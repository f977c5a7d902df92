/*
 * Scene for a plugin: its elements hang under a child "sub" object of the scene root, its
 * translations come from the plugin job's t array, and each Update also checks for a pending
 * snapshot.
 */
using Newtonsoft.Json.Linq;
using Render.Models;
using Render.Utils;
using UnityEngine;

namespace Render.Scenes
{
    public class GePlugin : GeScene
    {
        public GameObject subGameObject;
        private JArray t;

        public GePlugin(Plugin model, JObject options) : base(model, options)
        {
            t = model.Job.JArrayGet("t");
        }

        public new Plugin model => (Plugin)base.model;

        public override string GetId() => model.Id;

        public override string GetGeType() => "plugin";

        internal override JArray GetTranslations() => t;

        protected override GameObject ElementParent() => subGameObject;

        public override void SetAndStart()
        {
            // Made before base.SetAndStart, which parents each Component to ElementParent(), and
            // attached to the root only after the base has created _sceneViewObj.
            subGameObject = new GameObject("sub");
            base.SetAndStart();
            subGameObject.transform.SetParent(_sceneViewObj.root.transform, false);
        }

        public override void Update()
        {
            base.Update();
            TakeSnapshot();
        }

        public void SetProps(JObject props, JObject parameters, JArray t)
        {
            this.t = t;
        }
    }
}
