using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Render;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Render.Tests
{
    /// <summary>Drives App as the host example does: frames, keys and clicks through the stand-in.</summary>
    public abstract class AppTest : IDisposable
    {
        private readonly TextWriter console = Console.Out;
        private readonly UnitySynchronizationContext context = new UnitySynchronizationContext();
        protected readonly StringWriter log = new StringWriter();
        protected readonly string dataPath = Directory.CreateTempSubdirectory().FullName;
        protected App app;

        protected AppTest()
        {
            Application.persistentDataPath = dataPath;
            Application.internetReachability = NetworkReachability.NotReachable;
            PlayerPrefs.SetString("user", "");
            // Dispose puts the old writer back; until then every Console write goes to log, and
            // Lines splits log into lines.
            Console.SetOut(log);
        }

        /// <summary>A game with the given scenes and plugins; translations for "hi" in en and zh-TW.</summary>
        protected static JObject Game(string scenes, string plugins = "[]", string more = "")
        {
            return JObject.Parse($@"{{ app: {{ uuid: 'g', default_lang: 'en',
                meta: {{ t: [{{ key: 'hi', en: 'Hello', 'zh-TW': '你好' }}] }} }},
                store: {{ id: 1 }}, db: {{}}, scenes: {scenes}, plugins: {plugins} {more} }}");
        }

        /// <summary>A new App on the game, after the canvases of the one before are cleared.</summary>
        protected void Start(JObject game, AssetBundle bundle = null, string baseUrl = null, Action<App> before = null)
        {
            // Destroy here only unlinks each canvas root from the tree, so the last App's scene
            // and plugins no longer turn up in Canvases or Find.
            foreach (GameObject root in Canvases())
            {
                UnityEngine.Object.Destroy(root);
            }
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            app = new App(new JObject { ["resourceBaseUrl"] = baseUrl }, game, bundle) { platform = "pc" };
            before?.Invoke(app);
            app.Init();
            Frame();
        }

        protected void Frame(bool mouse = false, params KeyCode[] keys)
        {
            Input.SetFrame(mouse, keys);
            // A fixed step of one sixtieth of a second, so timed behaviour advances by the same
            // amount on every run.
            Time.deltaTime = 1f / 60;
            app.Update();
            app.OnPostRender();
            context.Exec();
        }

        protected void Press(KeyCode key)
        {
            Frame(false, key);
            Frame();
        }

        protected void Click(string name, bool frame = true)
        {
            Find(name).GetComponent<Button>().onClick.Invoke();
            if (frame)
            {
                Frame();
            }
        }

        protected static GameObject Find(string name) => GameObject.Find(name);

        /// <summary>The scene and plugin canvases.</summary>
        protected static GameObject[] Canvases() =>
            SceneManager.GetActiveScene().GetRootGameObjects().Where(r => r.GetComponent<Canvas>() != null).ToArray();

        protected string[] Lines() => log.ToString().Split(Environment.NewLine);

        protected static string TextOf(string name) => Find(name).GetComponent<Text>().text;

        public void Dispose()
        {
            Console.SetOut(console);
            Input.SetFrame(false);
        }
    }
}
