/*
 * Reads and writes the game's stored values in LocalDb.data by dotted path and saves the file
 * after every write. It also keeps the CG list that decides which uuids may be unlocked. Install
 * merges with whatever LocalDb.Init loaded from disk, so LocalDb.Init has to run before it.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Render.Utils;

namespace Render.Database
{
    public static class Db
    {
        /// <summary>
        /// Stays an empty array until InstallCg runs, and until then SetCgUnlock ignores every
        /// uuid.
        /// </summary>
        private static JArray cgs = new JArray();

        /// <summary>
        /// Lays the game's db in. With init every entry takes the game's value except under sys,
        /// where stored values win; without init stored values win everywhere.
        /// </summary>
        public static void Install(JObject db, bool init)
        {
            // Install works on a deep copy, so the game JSON passed in is never changed. A null db
            // counts as an empty object.
            JObject data = (JObject)(db ?? new JObject()).DeepClone();
            JSON.Merge(data, init ? new JObject { ["sys"] = LocalDb.data.JObjectGet("sys") } : LocalDb.data);
            LocalDb.data = data;
            LocalDb.Save();
        }

        public static JToken Get(string path, bool clone = true)
        {
            // By default a deep copy is returned, so callers can't change the stored tree. Pass
            // clone false to get the live token for read-only use.
            JToken value = LocalDb.data.Get(path);
            return clone ? value?.DeepClone() : value;
        }

        public static string GetLanguage()
        {
            return (string)Get("sys.env.language.1", false);
        }

        public static void SetLanguage(string language, string selectLanguage = null)
        {
            Set("sys.env.language.1", language);
            if (selectLanguage != null)
            {
                Set("sys.env.selectLanguage.1", selectLanguage);
            }

            // The locale is switched only after the new language has been stored and saved.
            I18n.SetLocale(language);
        }

        public static void SetCurrentSceneUuid(string uuid)
        {
            Set("sys.currentSceneUuid", uuid);
        }

        public static void InstallCg(JArray cgConfig)
        {
            // A null config resets the list to empty.
            cgs = cgConfig ?? new JArray();
        }

        /// <summary>Adds a CG's uuid once to the unlocked list; any other uuid is ignored.</summary>
        public static void SetCgUnlock(string uuid)
        {
            JArray unlocked = LocalDb.data.JArrayGet("sys.cgUnlock");
            // Both checks must pass: the uuid has to belong to an installed CG, and it must not be
            // unlocked already. A repeat call changes nothing and saves nothing.
            if (cgs.Any(cg => (string)cg["uuid"] == uuid) && !unlocked.Any(u => (string)u == uuid))
            {
                unlocked.Add(uuid);
                Set("sys.cgUnlock", unlocked);
            }
        }

        private static void Set(string path, JToken value)
        {
            // "sys.env.language.1" splits into sys, env, language and 1. Every key but the last
            // names an object to walk into.
            string[] keys = path.Split('.');
            JObject obj = LocalDb.data;
            foreach (string key in keys.Take(keys.Length - 1))
            {
                // A missing intermediate key gets a fresh object. So does one that holds a value
                // that isn't an object, and that old value is overwritten.
                if (!(obj[key] is JObject next))
                {
                    obj[key] = next = new JObject();
                }

                obj = next;
            }

            // Setting the last key replaces any value already there, and the whole file is then
            // saved.
            obj[keys[^1]] = value;
            LocalDb.Save();
        }
    }
}
