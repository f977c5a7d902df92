/*
 * Wraps a scene's or plugin's JSON object and reads its fields through properties. The delegate
 * fields stay null until they are assigned.
 */
using System;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Models
{
    /// <summary>
    /// A scene or plugin from the game JSON. App.Subscribe sets the delegates that its jobs call.
    /// </summary>
    public abstract class AbstractBaseScene
    {
        /// <summary>
        /// The object is kept by reference and every property reads it on each access, so changes
        /// to it show through.
        /// </summary>
        public readonly JObject Json;
        public Action<string, JObject> RunPluginJob;
        public Action<JObject> Next;
        public Action<JObject> Cg;
        public Action<JObject> Screen;
        public Action<JObject> Language;
        public Action<JObject> Exit;
        public Action<JObject> Error;

        protected AbstractBaseScene(JObject json)
        {
            Json = json;
        }

        /// <summary>
        /// Scenes are found by "uuid". A Plugin's Id reads "id", which is the key
        /// Game.FindPluginByUuid matches on.
        /// </summary>
        public string Uuid => (string)Json["uuid"];
        public JArray Elements => Json.JArrayGet("elements");
        public JObject Props => Json.JObjectGet("props");
    }

    public class Scene : AbstractBaseScene
    {
        public Scene(JObject json) : base(json)
        {
        }
    }

    public class Plugin : AbstractBaseScene
    {
        public Plugin(JObject json) : base(json)
        {
        }

        public string Id => (string)Json["id"];
        public JObject Job => Json.JObjectGet("job");
        public JObject Parameters => Json.JObjectGet("params");
    }
}
