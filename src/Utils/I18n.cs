using System.Linq;
using Newtonsoft.Json.Linq;

namespace Render.Utils
{
    /// <summary>
    /// Translations are entries such as { "key": "start", "en": "Start", "zh-TW": "開始" }.
    /// </summary>
    public static class I18n
    {
        private static string locale = "";
        private static JArray config = new JArray();

        public static void SetLocale(string value)
        {
            locale = value ?? "";
        }

        public static void SetConfig(JArray value)
        {
            config = value ?? new JArray();
        }

        /// <summary>
        /// The entry with that key, from own (a plugin's t) first, then the config; its text in the
        /// locale (the current one when null), else the key itself.
        /// </summary>
        public static string Translate(string key, JArray own = null, string lang = null)
        {
            bool match(JToken t) => t is JObject entry && (string)entry["key"] == key;
            JToken found = own?.FirstOrDefault(match) ?? config.FirstOrDefault(match);
            return (string)found?[lang ?? locale] ?? key;
        }
    }
}
