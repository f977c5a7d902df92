using Newtonsoft.Json.Linq;

namespace Render.Utils
{
    public static class JSON
    {
        public static JToken Parse(string json)
        {
            return JToken.Parse(json);
        }

        /// <summary>
        /// Deep merge into target; source wins. Nested objects merge, other values are replaced.
        /// </summary>
        public static void Merge(JObject target, JObject source)
        {
            target.Merge(source, new JsonMergeSettings
            {
                MergeArrayHandling = MergeArrayHandling.Replace,
                MergeNullValueHandling = MergeNullValueHandling.Merge,
            });
        }
    }

    public static class JObjectExtensions
    {
        /// <summary>
        /// The value at a dotted path such as "app.meta.t", or null; "" is the object itself.
        /// </summary>
        public static JToken Get(this JObject obj, string path)
        {
            JToken token = obj;
            foreach (string key in path.Split('.', System.StringSplitOptions.RemoveEmptyEntries))
            {
                token = (token as JObject)?.GetValue(key);
            }

            return token;
        }

        public static JObject JObjectGet(this JObject obj, string path)
        {
            return obj.Get(path) as JObject ?? new JObject();
        }

        public static JArray JArrayGet(this JObject obj, string path)
        {
            return obj.Get(path) as JArray ?? new JArray();
        }

        public static int IntGet(this JObject obj, string path)
        {
            return obj.Get(path)?.ToString().FromString() ?? 0;
        }

        public static bool BoolGet(this JObject obj, string path)
        {
            return bool.TryParse(obj.Get(path)?.ToString(), out bool value) && value;
        }
    }

    public static class Number
    {
        /// <summary>The int in the string; 0 when it is null or not a number.</summary>
        public static int FromString(this string value)
        {
            int.TryParse(value, out int number);
            return number;
        }
    }

    public static class LogLog
    {
        public static void Debug(string message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void Error(string message)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
