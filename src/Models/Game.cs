using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Models
{
    public class Game
    {
        private readonly JObject gameJson;
        private List<JObject> order;

        public Game(JObject gameJson)
        {
            this.gameJson = gameJson;
        }

        public JObject GetGameJson()
        {
            return gameJson;
        }

        public JObject FindSceneByUuid(string uuid)
        {
            return Scenes().FirstOrDefault(s => (string)s["uuid"] == uuid);
        }

        public JObject FindPluginByUuid(string id)
        {
            return gameJson.JArrayGet("plugins").OfType<JObject>().FirstOrDefault(p => (string)p["id"] == id);
        }

        /// <summary>Adds a plugin, replacing the one with the same id.</summary>
        public void AddPlugin(JObject plugin)
        {
            FindPluginByUuid((string)plugin["id"])?.Remove();
            if (!(gameJson["plugins"] is JArray plugins))
            {
                gameJson["plugins"] = plugins = new JArray();
            }

            plugins.Add(plugin);
        }

        /// <summary>
        /// The entry after current in play order (a folder, then its children by seq, then its next
        /// sibling), null at the end. { "seq": -1 } asks for the first top-level entry. With enter,
        /// a folder is stepped into until a non-folder comes.
        /// </summary>
        public JObject NextScene(JObject current, bool enter = false)
        {
            order ??= PlayOrder();
            string uuid = (string)current["uuid"];
            int i = uuid == null ? 0 : order.FindIndex(s => (string)s["uuid"] == uuid) + 1;
            if (i == 0 && uuid != null)
            {
                return null;
            }

            while (enter && i < order.Count && "folder".Equals((string)order[i]["type"]))
            {
                i++;
            }

            return i < order.Count ? order[i] : null;
        }

        private IEnumerable<JObject> Scenes()
        {
            return gameJson.JArrayGet("scenes").OfType<JObject>();
        }

        private List<JObject> PlayOrder()
        {
            List<JObject> scenes = Scenes().ToList();
            HashSet<string> uuids = scenes.Select(s => (string)s["uuid"]).ToHashSet();
            List<JObject> list = new List<JObject>();

            void add(IEnumerable<JObject> siblings)
            {
                foreach (JObject s in siblings.OrderBy(s => s.IntGet("seq")))
                {
                    list.Add(s);
                    add(scenes.Where(c => (string)c["parent_uuid"] == (string)s["uuid"]));
                }
            }

            add(scenes.Where(s => !uuids.Contains((string)s["parent_uuid"] ?? "")));
            return list;
        }
    }
}
