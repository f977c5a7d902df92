/*
 * Loads the stored-values object from one JSON file per game uuid and writes it back. Init sets
 * the path and has to run before any Save.
 */
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Render.Database
{
    /// <summary>
    /// The game's stored values, in the file &lt;persistentDataPath&gt;/&lt;uuid&gt;.json.
    /// </summary>
    public static class LocalDb
    {
        private static string path;
        internal static JObject data = new JObject();

        public static void Init(JObject options)
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            // A uuid of "abc" gives the file abc.json under persistentDataPath.
            path = Path.Combine(Application.persistentDataPath, (string)options["uuid"] + ".json");
            // If the file doesn't exist yet, data starts as an empty object.
            data = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject();
        }

        internal static void Save()
        {
            // Each save rewrites the whole file from the current data.
            File.WriteAllText(path, data.ToString());
        }
    }
}
