/*
 * Holds the shared request settings and fetches a store's JSON config over HTTP from
 * resourceBaseUrl.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace Render.Apis
{
    public static class Request
    {
        /// <summary>
        /// One HttpClient serves every call, so connections are reused rather than opened per
        /// request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();
        public static string resourceBaseUrl;
        public static bool useBundle;
        public static AssetBundle assetBundle;

        /// <summary>GET {resourceBaseUrl}/store/{id}.json</summary>
        public static async Task<JObject> GetStoreConfig(int id)
        {
            // With id 3 the request goes to "{resourceBaseUrl}/store/3.json". An HTTP error status
            // throws from GetStringAsync, and a body that isn't a JSON object throws from
            // JObject.Parse.
            string json = await client.GetStringAsync($"{resourceBaseUrl}/store/{id}.json");
            return JObject.Parse(json);
        }
    }
}
