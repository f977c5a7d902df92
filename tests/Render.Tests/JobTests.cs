using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Database;
using Render.View.LoadingView;
using Render.View.Popup;
using UnityEngine;
using Xunit;

namespace Render.Tests
{
    public class JobTests : AppTest
    {
        private const string Home = "{ uuid: 'home', seq: 1, type: 'scene', elements: [{ id: 'greeting', type: 'text', text: 'hi' }";

        private static string Button(string id, string jobs) => $"{{ id: '{id}', type: 'button', text: 'hi', jobs: {jobs} }}";

        [Fact]
        public void StartPlaysFirstSceneAndKeepsTheLanguage()
        {
            var events = new List<string>();
            JObject game = Game("[{ uuid: 'f', seq: 1, type: 'folder' }, { uuid: 'a', parent_uuid: 'f', seq: 1, type: 'scene', elements: [{ id: 'greeting', type: 'text', text: 'hi' }] }, { uuid: 'b', seq: 2, type: 'scene' }]");
            Start(game, before: a =>
            {
                a.BeforeInit = () => events.Add("BeforeInit");
                a.AfterInit = () => events.Add("AfterInit");
                a.Mounted = () => events.Add("Mounted");
            });
            Press(KeyCode.Space);

            Assert.Equal(new[] { "BeforeInit", "AfterInit", "Mounted" }, events);
            Assert.Equal("b", Canvases().Single().name);
            Assert.Equal("en", Db.GetLanguage());

            game["app"]["default_lang"] = "zh-TW";
            Start(game);
            Assert.Equal("Hello", TextOf("greeting"));
        }

        [Fact]
        public void BundleGameWinsOverGameData()
        {
            string folder = Path.Combine(dataPath, "bundle", "Assets", "AssetBundleResources");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "game.json"), Game("[{ uuid: 'from_bundle', seq: 1, type: 'scene' }]").ToString());

            Start(Game("[{ uuid: 'from_data', seq: 1, type: 'scene' }]"), AssetBundle.LoadFromFile(Path.Combine(dataPath, "bundle")));

            Assert.Equal("from_bundle", Canvases().Single().name);
        }

        [Fact]
        public void KeysStepThroughScenesAndNextJobJumps()
        {
            Start(Game($"[{Home}] }}, {{ uuid: 'f', seq: 2, type: 'folder' }}, {{ uuid: 'a', parent_uuid: 'f', seq: 1, type: 'scene' }}, " +
                $"{{ uuid: 'b', parent_uuid: 'f', seq: 2, type: 'scene', elements: [{Button("back", "[{ type: 'next', action: 'next', payload: { to: 'home' } }]")}] }}]"));

            Press(KeyCode.Space);
            Assert.Equal("a", Canvases().Single().name);
            Press(KeyCode.Z);
            Assert.Equal("b", Canvases().Single().name);
            Press(KeyCode.LeftControl);
            Assert.Contains("GAME OVER", Lines());
            Click("back");
            Assert.Equal("home", Canvases().Single().name);
        }

        [Fact]
        public void HoldingSkipsScenesUnlessAPluginIsOpen()
        {
            string scenes = string.Join(",", Enumerable.Range(0, 60).Select(i => $"{{ uuid: 's{i}', seq: {i}, type: 'scene' }}"));
            Start(Game($"[{scenes}]", "[{ id: 'menu' }]"));
            void hold()
            {
                for (int i = 0; i < 120; i++)
                {
                    Frame(false, KeyCode.Space);
                }
            }

            app.OnkeypressEscape();
            hold();
            Frame();
            Assert.NotNull(Find("s0"));

            app.OnkeypressEscape();
            hold();
            Assert.NotNull(Find("LoadingCycle"));
            Frame();
            string reached = Canvases().Single().name;
            for (int i = 0; i < 10; i++)
            {
                Frame();
            }

            Assert.True(int.Parse(reached.Substring(1)) > 20);
            Assert.Equal(reached, Canvases().Single().name);
            Assert.Null(Find("LoadingCycle"));
        }

        [Fact]
        public void EscapeTogglesTheMenu()
        {
            Start(Game($"[{Home}] }}]", "[{ id: 'menu' }]"));

            app.OnkeypressEscape();
            Frame();
            Assert.NotNull(Find("menu"));
            app.OnkeypressEscape();
            Assert.Null(Find("menu"));
        }

        [Fact]
        public void ButtonsRunPluginJobs()
        {
            string open = Button("open_p", "[{ type: 'plugin', id: 'p1', action: 'open', sortOrder: 3 }]");
            string option = Button("open_option", "[{ type: 'plugin', id: 'my_option', action: 'open' }]");
            string bad = Button("bad", "[{ type: 'nope' }]");
            Start(Game($"[{Home}, {{ id: 'scene_el_menu', type: 'text' }}, {open}, {option}, {bad}] }}]",
                $"[{{ id: 'p1', elements: [{Button("close_p", "[{ type: 'plugin', id: 'p1', action: 'close' }]")}] }}, {{ id: 'my_option' }}]"));

            Click("open_p");
            Click("open_p");
            Assert.Equal(14, Find("p1").GetComponent<Canvas>().sortingOrder);
            Assert.Single(Canvases(), c => c.name == "p1");
            Click("close_p");
            Assert.Null(Find("p1"));

            Click("open_option");
            Assert.Equal("my_option", Find("scene_el_menu").transform.parent.parent.gameObject.name);

            Click("bad");
            Assert.Contains("Error", Lines());
        }

        [Fact]
        public void CgJobReplaysTheCgFolderThenReturnsHome()
        {
            string buttons = string.Join(",", new[] { 0, 1, 2 }.Select(k => Button($"cg{k}", $"[{{ type: 'cg', payload: {{ key: {k} }} }}]")));
            Start(Game($"[{Home}, {buttons}] }}, {{ uuid: 'cgf', seq: 2, type: 'folder' }}, {{ uuid: 'c1', parent_uuid: 'cgf', seq: 1, type: 'scene' }}, " +
                "{ uuid: 'c2', parent_uuid: 'cgf', seq: 2, type: 'scene' }, { uuid: 'end', seq: 3, type: 'scene' }]", "[]", ", cg: [{ uuid: 'cgf' }]"));

            Click("cg0");
            Click("cg2");
            Assert.Equal("home", Canvases().Single().name);
            Click("cg1");
            Assert.Equal("c1", Canvases().Single().name);
            Press(KeyCode.Space);
            Assert.Equal("c2", Canvases().Single().name);
            Press(KeyCode.Space);
            Assert.Equal("home", Canvases().Single().name);
            Assert.Equal(new JArray("cgf"), Db.Get("sys.cgUnlock"));
        }

        [Fact]
        public void ScreenJobsAndStoredResolution()
        {
            Screen.SetResolution(1920, 1080, FullScreenMode.Windowed);
            string windowed = Button("windowed", "[{ type: 'screen', payload: { type: 1, width: 800, height: 600 } }]");
            string full = Button("full", "[{ type: 'screen', payload: { type: 2 } }]");
            Start(Game($"[{Home}, {windowed}, {full}] }}]", "[]", ", db: { sys: { env: { resolutionType: { '1': 2 } } } }"));
            Assert.Equal(FullScreenMode.FullScreenWindow, Screen.fullScreenMode);

            Click("windowed");
            Assert.Equal((800, 600, FullScreenMode.Windowed), (Screen.width, Screen.height, Screen.fullScreenMode));
            Click("full");
            Assert.Equal(FullScreenMode.FullScreenWindow, Screen.fullScreenMode);
        }

        [Fact]
        public void LanguagePickerThenChangeRerenders()
        {
            Start(Game($"[{Home}] }}]", $"[{{ id: 'language', elements: [{Button("zh", "[{ type: 'language', action: 'change', payload: { code: 'zh-TW' } }]")}] }}]"));
            Assert.Equal("Hello", TextOf("greeting"));

            Click("zh");
            Assert.Equal("zh-TW", Db.GetLanguage());
            Assert.Equal("你好", TextOf("greeting"));
        }

        [Fact]
        public void StoreConfigOpensAdAndSignIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
            probe.Stop();
            using var server = new HttpListener();
            server.Prefixes.Add(url);
            server.Start();
            Task.Run(async () =>
            {
                while (server.IsListening)
                {
                    HttpListenerContext c = await server.GetContextAsync();
                    string body = c.Request.Url.AbsolutePath == "/store/1.json"
                        ? "{ sign: { pc: { supportLanguages: ['en'] } }, advertisement: { pc: { supportLanguages: ['en'], scene: { elements: [] } } } }"
                        : "{}";
                    c.Response.OutputStream.Write(System.Text.Encoding.UTF8.GetBytes(body));
                    c.Response.Close();
                }
            });
            string change = Button("en", "[{ type: 'language', action: 'change', payload: { code: 'en' } }]");
            JObject game = Game($"[{Home}, {change}] }}]", "[]", ", db: { sys: { env: { selectLanguage: { '1': 'en' } } } }");
            void start()
            {
                Start(game, baseUrl: url.TrimEnd('/'));
                for (int i = 0; i < 300 && Find("advertisement") == null; i++)
                {
                    Thread.Sleep(10);
                    Frame();
                }
            }

            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            start();
            Assert.NotNull(Find("advertisement"));
            Assert.True(PopupSigninSignup.Singleton.isActive);

            PlayerPrefs.SetString("user", "someone");
            start();
            Assert.NotNull(Find("advertisement"));
            Assert.False(PopupSigninSignup.Singleton.isActive);

            Application.internetReachability = NetworkReachability.NotReachable;
            PlayerPrefs.SetString("user", "");
            Start(game);
            Assert.Null(Find("advertisement"));
            Assert.False(PopupSigninSignup.Singleton.isActive);

            // Back online with no store config stored: the popup checks find nothing to show.
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Click("en");
            Assert.False(PopupSigninSignup.Singleton.isActive);
        }

        [Fact]
        public void SnapshotHidesPluginsWithoutOptionWhileCapturing()
        {
            string open = Button("open", "[{ type: 'plugin', id: 'menu', action: 'open' }, { type: 'plugin', id: 'x_option', action: 'open' }]");
            Start(Game($"[{Home}, {open}, {Button("snap", "[{ type: 'snapshot' }]")}] }}]", "[{ id: 'menu' }, { id: 'x_option' }]"));
            Click("open");

            Click("snap", false);
            Assert.Null(Find("menu"));
            Assert.NotNull(Find("x_option"));
            Frame();
            Assert.NotNull(Find("menu"));
            Assert.True(File.Exists(Path.Combine(dataPath, "snapshot.png")));
        }

        [Fact]
        public void ExitJobCallsTheHostExit()
        {
            bool exited = false;
            Start(Game($"[{Home}, {Button("quit", "[{ type: 'exit' }]")}] }}]"), before: a => a.Exit = () => exited = true);

            Click("quit");
            Assert.True(exited);
        }

        [Fact]
        public void ComponentElementTakesItsSharedDefinition()
        {
            Start(Game($"[{Home}, {{ id: 'e', type: 'component', from: 'shared' }}] }}]", "[]", ", components: [{ id: 'shared', type: 'text', text: 'hi' }]"));

            Assert.Equal("Hello", TextOf("shared"));
        }
    }
}
