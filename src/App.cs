/*
 * Runs a game defined by JSON inside the Unity scene named "render". The constructor merges
 * display options and takes the game data either from a JObject or from game.json in an
 * AssetBundle, and Init then sets up storage, CG data, locale and the store config before
 * dispatching "init" to play the first scene. Each frame, Update turns held mouse or keyboard
 * input into quick autoplay and ticks every open plugin and scene view. Dispatcher picks the next
 * playable scene, and Play builds its GeScene, wires callbacks and swaps out the previous one.
 * Subscribe gives scene and plugin models handlers to open or close plugins, advance, start a CG
 * replay, change screen or language, and exit. The constructor must run before Init, and Init
 * before Update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Render.Apis;
using Render.Components;
using Render.Database;
using Render.Utils;
using Render.Models;
using Render.Scenes;
using Render.View.LoadingView;
using Render.View.Popup;
using UnityEngine;
using UnityEngine.SceneManagement;
using Application = UnityEngine.Application;
using Screen = UnityEngine.Screen;

namespace Render
{
    public class App
    {
        /// <summary>
        /// Store config by store id. Init puts an empty placeholder here before the request
        /// returns, so each store id is requested at most once per App, and popup checks made
        /// meanwhile see an empty config.
        /// </summary>
        private Dictionary<int, JObject> storeConfig = new Dictionary<int, JObject>();
        public static string env;
        public Action BeforeInit;
        public Action AfterInit;
        public Action Mounted;
        public Action Exit;
        /// <summary>
        /// Built in Init from gameJson and used for scene lookup, plugin definitions, components
        /// and the CG list.
        /// </summary>
        private Models.Game model;
        private UnityEngine.SceneManagement.Scene scene;
        /// <summary>
        /// The scene view being started or shown; Play replaces it before the previous view is
        /// destroyed.
        /// </summary>
        private GeScene sceneCanvas;
        /// <summary>
        /// JSON of the last scene whose start finished; "next" dispatches advance from it, and Play
        /// uses its uuid as the default exit-transition scene.
        /// </summary>
        private JObject currentScene;
        private GeScene currentGeScene;
        /// <summary>
        /// Static, so every App instance shares it; the constructor and Init read and write it.
        /// </summary>
        public static JObject gameJson;
        /// <summary>
        /// Static display options; the constructor resets them to 1920x1080 plus the custom values,
        /// and Play copies width and height into each scene payload.
        /// </summary>
        public static JObject options;
        /// <summary>
        /// Inserted into store-config paths such as "advertisement.{platform}.scene" and
        /// "sign.{platform}.supportLanguages"; it is empty unless the caller sets it.
        /// </summary>
        public string platform = "";
        /// <summary>
        /// Open plugin views in the order they were opened. While any are open, keyboard clicks are
        /// not passed to the scene and a long press does not turn on quick autoplay.
        /// </summary>
        private readonly List<GePlugin> plugins = new List<GePlugin>();
        /// <summary>
        /// Scene views still alive, including views that are still running an exit transition.
        /// </summary>
        private readonly List<GeScene> scenes = new List<GeScene>();
        /// <summary>
        /// 宣告變數
        /// </summary>
        private bool dispatching;
        /// <summary>
        /// Long-press timing in seconds: the timer counts from the press, and progress only starts
        /// growing once the timer passes _longPressStart. At 60 fps (dt about 0.0167), progress
        /// reaches _longPressThreshold after about 1.5 s of holding.
        /// </summary>
        private float _longPressStart = 0.5f;
        private float _longPressThreshold = 1.0f;
        private float _longPressProgress;
        private float _longPressTimer;
        public static int storeId;
        public static string storeGamePackType;
        /// <summary>
        /// Uuid of the first scene played by "init"; the sign-in, advertisement and language popups
        /// are only considered while this scene is current.
        /// </summary>
        private string _homeSceneUuid = "";
        /// <summary>
        /// Goes up when a plugin opens and down when one closes; it raises the sorting order of
        /// each newly opened plugin.
        /// </summary>
        private int openedPluginCount;
        /// <summary>
        /// CG replay state: isCgPlaying stays true from the Cg handler until a dispatch leaves the
        /// CG, and cgParentUuids holds the CG root uuid plus each scene played during the replay.
        /// </summary>
        private bool isCgPlaying = false;
        private readonly List<string> cgParentUuids = new List<string>();
        private JObject currentCg = null;
        /// <summary>
        /// Static audio components; Init destroys and clears all of them so a new Init starts
        /// without old sounds.
        /// </summary>
        public static List<Components.Component> audios = new List<Components.Component>();

        public App(JObject customOptions, JObject gameData = null, AssetBundle bundle = null)
        {
            // Defaults for the design resolution; customOptions are merged into them, and an
            // absent customOptions merges an empty object.
            options = new JObject
            {
                ["width"] = 1920,
                ["height"] = 1080
            };

            JSON.Merge(options, customOptions ?? new JObject());

            // Makes "render" the active Unity scene, so GameObjects created later are placed in
            // it.
            scene = SceneManager.GetSceneByName("render");
            SceneManager.SetActiveScene(scene);

            if (options.GetValue("resourceBaseUrl") != null)
            {
                // Optional base URL for resource requests, set only when the option is present.
                Request.resourceBaseUrl = (string)options.GetValue("resourceBaseUrl");
            }
            
            // 若 gameData 與 bundle 皆為 null，App 無法啟動
            if (gameData == null && bundle == null)
            {
                LogLog.Error("App can't start, because gameData and bundle are null");
                return;
            }

            if (gameData != null)
            {
                // Inline game data means assets are requested without the bundle.
                gameJson = gameData;
                Request.useBundle = false;
            }

            // 若有 AssetBundle，強制從 bundle 讀取 game.json 並設為最終資料來源
            if (bundle != null)
            {
                Request.assetBundle = bundle;
                // The JSON is read from a fixed asset path inside the bundle; this assignment
                // replaces any gameData passed in.
                string jsonText = (Request.assetBundle.LoadAsset("Assets/AssetBundleResources/game.json") as TextAsset).text;
                gameJson = (JObject)JSON.Parse(jsonText);
                Request.useBundle = true;
            }
            
            // Both popups start hidden. The sign-in popup's isActive flag is later checked by
            // Update and the long-press handlers to block input.
            PopupSigninSignup.Singleton.Display(false, "default");
            PopupLoading.Singleton.Display(false);
        }

        /// <summary>
        /// init App
        /// </summary>
        public async void Init()
        {
            // BeforeInit and AfterInit run before and after everything else here, including the
            // "init" dispatch.
            BeforeInit?.Invoke();

            string appUuid = (string)((JObject)gameJson["app"]).Get("uuid");
            // Seeds both long-press counters from the loading cycle's current percentage;
            // BeginLongPress resets them to zero on the next press.
            _longPressProgress = _longPressTimer = LoadingCycle.Singleton.CurrentPercentage;

            foreach (var com in audios)
            {
                com.Destroy();
            }
            audios.Clear();

            

            // Local storage is keyed by the app uuid taken from gameJson "app.uuid", and this
            // happens before the Db calls below.
            LocalDb.Init(new JObject { ["uuid"] = appUuid });


            model = new Models.Game(gameJson);
            // The CG list is installed before the first dispatch, so Db has it ready before any
            // scene starts.
            InstallCg((JArray)model.GetGameJson().GetValue("cg"));

            // 讀取本地端存儲的語系設定
            string locale = Db.GetLanguage();
            // On first run no language is stored, so app.default_lang is used and saved; later
            // runs read the saved value.
            if (string.IsNullOrEmpty(locale))
            {
                locale = (string)gameJson.Get("app.default_lang");
                Db.SetLanguage(locale);
            }

            I18n.SetLocale(locale);
            I18n.SetConfig(gameJson.JArrayGet("app.meta.t"));

            storeId = gameJson.IntGet("store.id");
            storeGamePackType = (string)gameJson.Get("store.game_pack_type");
            // The config is fetched only when online and only for a store id not yet in
            // storeConfig. The continuation runs on the captured synchronization context, so it
            // can touch the model and popups on Unity's main thread.
            if (Application.internetReachability != NetworkReachability.NotReachable && !storeConfig.ContainsKey(storeId))
            {
                storeConfig[storeId] = new JObject();
                Request.GetStoreConfig(storeId).ContinueWith((t) =>
                {
                    storeConfig[storeId] = t.Result;


                    // Registers this platform's advertisement scene as a plugin with id
                    // "advertisement", which lets RunPluginJob("advertisement") find it. The popup
                    // check is then repeated because any earlier check saw only the empty
                    // placeholder.
                    JObject advertisement = storeConfig[storeId].JObjectGet("advertisement." + platform + ".scene");
                    advertisement["id"] = "advertisement";
                    model.AddPlugin(advertisement);
                    CheckIfPopupSignAd();
                }, TaskScheduler.FromCurrentSynchronizationContext());
            }

            // Plays the first scene before AfterInit runs.
            Dispatcher(action: "init");


            // 解析度
            int type = Number.FromString((string)Db.Get("sys.env.resolutionType.1", false));
            if (type == 2)
            {
                Screen.SetResolution(Screen.width, Screen.height, FullScreenMode.FullScreenWindow);
            }

            AfterInit?.Invoke();
        }

        /// <summary>
        /// 按下 Escape
        /// </summary>
        public void OnkeypressEscape()
        {
            if (sceneCanvas == null)
            {
                return;
            }

            // The job shape is {action, params}; RunPluginJob reads "action", "sortOrder" and
            // "params" from it.
            string action = FindPluginByUuid("menu") == null ? "open" : "close";
            sceneCanvas.model.RunPluginJob("menu", new JObject
            {
                ["action"] = action,
                ["params"] = new JObject(),
            });
        }

        /// <summary>
        /// 遊戲畫面
        /// </summary>
        public void Update()
        {
            #region 浮現 ＆ 取消 轉場 地方
            // left mouse button, left ctrl, right ctrl, space, z
            // 包含使用鍵盤也要可以跳過按鈕渲染
            if (Input.GetMouseButtonDown(0) ||
                Input.GetKeyDown(KeyCode.LeftControl) || Input.GetKeyDown(KeyCode.RightControl) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Z))
            {
                BeginLongPress();
            }

            if (Input.GetMouseButton(0) || Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl) || Input.GetKey(KeyCode.Space) || Input.GetKey(KeyCode.Z))
            {
                HandleLongPress();
            }

            if (Input.GetMouseButtonUp(0) ||
                Input.GetKeyUp(KeyCode.LeftControl) || Input.GetKeyUp(KeyCode.RightControl) || Input.GetKeyUp(KeyCode.Space) || Input.GetKeyUp(KeyCode.Z))
            {
                // click: 直接 call OnClick，且沒有 Plugin and Popup 是 open 才可以呼叫 OnClick
                if (!Input.GetMouseButtonUp(0))
                {
                    if (sceneCanvas != null && plugins.Count <= 0 && !PopupSigninSignup.Singleton.isActive)
                    {
                        sceneCanvas.OnClick();
                    }
                }
                                    
                EndLongPress();
            }
            #endregion
            
            // update plugins
            try
            {
                // Loops re-read Count each pass. An exception from any plugin or scene skips the
                // rest of this frame's updates and is logged rather than thrown.
                for (int i = 0; i < plugins.Count; i++)
                {
                    plugins[i]?.Update();
                }
    
                // update scene
                for (int i = 0; i < scenes.Count; i++)
                {
                    scenes[i]?.Update();
                }
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// 開始長按
        /// </summary>
        private void BeginLongPress()
        {
            // While the sign-in popup is visible, presses neither reset nor advance the long
            // press.
            if (PopupSigninSignup.Singleton.isActive)
            {
                return;
            }
            _longPressProgress = _longPressTimer = 0;
        }

        /// <summary>
        /// 處理長按
        /// </summary>
        private void HandleLongPress()
        {
            if (PopupSigninSignup.Singleton.isActive)
            {
                return;
            }
            // Example at dt 0.1: the timer reaches 0.5 on the fifth held frame, and that frame
            // adds 0.1 to progress. Progress then reaches 1.0 on the fourteenth frame, and the
            // fill is pinned to 1.
            float dt = Time.deltaTime;
            _longPressTimer += dt;
            if (_longPressTimer < _longPressStart)
            {
                return;
            }

            string locale = Db.GetLanguage();
            LoadingCycle loadingCycle = LoadingCycle.Singleton;
            _longPressProgress += dt;
            loadingCycle.SetFill(_longPressProgress, locale);
            loadingCycle.FollowCursor();
            if (_longPressProgress >= _longPressThreshold)
            {
                loadingCycle.SetFill(1f, locale);
                // Quick autoplay is turned on only when no plugin is open, otherwise it is set
                // off. This call repeats every frame while the press is held past the threshold.
                OnLongPress(plugins.Count <= 0);
            }
        }

        /// <summary>
        /// 結束長按
        /// </summary>
        private void EndLongPress()
        {
            // Resets both counters, turns quick autoplay off and hides the loading cycle, whatever
            // triggered the release.
            _longPressProgress = _longPressTimer = 0;
            OnLongPress(false);
            LoadingCycle.Singleton.Display(false);
        }

        public void OnPostRender()
        {
            // Forwards Unity's post-render step to the current scene view, if there is one.
            sceneCanvas?.OnPostRender();
        }

        private void InstallDb(JObject db, bool init = false)
        {
            Db.Install(db, init);
        }

        private void InstallCg(JArray cgConfig)
        {
            Db.InstallCg(cgConfig);
        }

        /// <summary>
        /// 分派器
        /// </summary>
        /// <param name="action"></param> init
        private void Dispatcher(string action, JObject payload = null)
        {
            payload = payload ?? new JObject();
            bool.TryParse((string)payload.GetValue("force"), out bool isForce);
            string to = (string)payload.GetValue("to") ?? "";

            // Drops re-entrant dispatches, for example a second "next" while the previous scene is
            // still starting.
            if (dispatching && !isForce)
            {
                LogLog.Debug("dispatching...prevent double dispatch");
                return;
            }
            dispatching = true;

            switch (action)
            {
                
                case "init":
                    // Init is a full restart: all plugin and scene views are stopped, db defaults
                    // are installed with the init flag, and the model is asked for the scene after
                    // sequence -1.
                    StopAll();
                    InstallDb((JObject)(model.GetGameJson()["db"]), true);
                    JObject next = model.NextScene(new JObject { ["seq"] = -1 }, true);
                    if (next == null)
                    {
                        LogLog.Debug("GAME OVER");
                        return;
                    }
                    // Remembered so CheckIfPopupSignAd can tell when the player is back on the
                    // home scene.
                    _homeSceneUuid = (string)next["uuid"];
                    Play(next);
                    break;

                case "next":
                    // Leaves CG mode and restarts from "init". dispatching is cleared first, or
                    // the nested "init" dispatch would be dropped by the guard.
                    void resetCgIfNeed()
                    {
                        dispatching = false;
                        isCgPlaying = false;
                        cgParentUuids.Clear();
                        Dispatcher("init");
                    }

                    // During a CG replay, a scene belongs to it when its parent_uuid is the CG
                    // root or a scene already played in this replay.
                    bool cgFilter(JObject scene)
                    {
                        string parentUuid = (string)scene.GetValue("parent_uuid");
                        return cgParentUuids.Exists(id => id.Equals(parentUuid));
                    }

                    // An explicit "to" jumps straight to that uuid; otherwise the model is asked
                    // for the scene after the current one.
                    JObject findNextScene = !string.IsNullOrEmpty(to)
                        ? model.FindSceneByUuid(to) 
                        : model.NextScene(currentScene);

                    // Folder entries cannot be played, so it keeps asking for the scene after each
                    // folder until it reaches a non-folder or null.
                    JObject continueNext(JObject s, Models.Game m)
                    {
                        if (s == null)
                        {
                            return null;
                        }

                        if (((string)s.GetValue("type")).Equals("folder"))
                        {
                            s = model.NextScene(s);
                            return continueNext(s, m);
                        }

                        return s;
                    }
                    
                    JObject nextScene = continueNext(findNextScene, model);

                    // 無資料（GAME OVER、倘若是特別的 ActorScene，那只能在自己的 Scene 處理）
                    if (nextScene == null)
                    {
                        // Running out of scenes during a CG replay returns to the game start
                        // instead of ending.
                        if (isCgPlaying)
                        {
                            resetCgIfNeed();
                            return;
                        }

                        dispatching = false;
                        LogLog.Debug("GAME OVER");
                        return;
                    }

                    // Reaching a scene outside the CG's tree also ends the replay and restarts
                    // from "init".
                    if (isCgPlaying && !cgFilter(nextScene))
                    {
                        resetCgIfNeed();
                        return;
                    }

                    if (isCgPlaying)
                    {
                        // Adding the played scene's uuid lets its child scenes pass cgFilter next
                        // time.
                        cgParentUuids.Add((string)nextScene.GetValue("uuid"));
                    }
                    
                    Play(nextScene, payload);
                    break;

                default:
                    dispatching = false;
                    LogLog.Debug($"scene.dispatcher: Error action with {action}");
                    break;
            }
        }

        /// <summary>
        /// "plugin" stops plugin views, "scene" stops scene views, and any other value stops both.
        /// The lists are cleared right away, so Update stops ticking those views while their
        /// Destroy callbacks recycle them.
        /// </summary>
        private void StopAll(string type = "")
        {
            void stopPlugins()
            {
                foreach (GePlugin p in plugins)
                {
                    p.Destroy(() =>
                    {
                        p.RecycleOrClear();
                    });
                }
                plugins.Clear();
            }

            void stopScenes()
            {
                foreach (GeScene s in scenes)
                {
                    s.Destroy(() =>
                    {
                        s.RecycleOrClear();
                    });
                }
                scenes.Clear();
            }

            switch (type)
            {
                case "plugin":
                    stopPlugins();
                    break;
                case "scene":
                    stopScenes();
                    break;
                default:
                    stopPlugins();
                    stopScenes();
                    break;
            }
        }

        /// <summary>
        /// 播放
        /// </summary>
        /// <param name="nextScene"></param>
        private Models.Scene Play(JObject nextScene, JObject payload = null)
        {
            payload = payload ?? new JObject();
            string exitTransitionSceneUuid = (string)payload.GetValue("exitTransitionSceneUuid");
            bool stopAllPlugin = payload.BoolGet("stopAllPlugin");
            // A CG replay always closes every plugin once the outgoing scene has exited.
            if (isCgPlaying)
            {
                stopAllPlugin = true; // cg 情境下的 stopAllPlugin 應該要是 true
            }

            int.TryParse((string)options.GetValue("width"), out int width);
            int.TryParse((string)options.GetValue("height"), out int height);
            payload["width"] = width;
            payload["height"] = height;
            payload["exitTransitionSceneUuid"] = exitTransitionSceneUuid;
            // currentScene is still the outgoing scene at this point, so by default the scene
            // being left is the one that runs the exit transition.
            if (string.IsNullOrEmpty(exitTransitionSceneUuid) && currentScene != null)
            {
                payload["exitTransitionSceneUuid"] = (string)currentScene.GetValue("uuid");
            }

            GeScene prevSceneCanvas = sceneCanvas;
            Models.Scene sceneModel = new Models.Scene(nextScene);
            Subscribe(sceneModel);
            // Db records the current scene and marks the CG unlocked for the scene's parent_uuid.
            Db.SetCurrentSceneUuid(sceneModel.Uuid);
            Db.SetCgUnlock((string)nextScene.GetValue("parent_uuid"));
            LogLog.Debug("當前場景: " + sceneModel.Uuid);

            // Elements of type "component" with a "from" id get the first game-level component
            // with that id merged in. It is deep-cloned so the shared template is not altered
            // through the element.
            JArray components = ((JArray)model.GetGameJson()["components"]) ?? new JArray();
            foreach (JObject o in sceneModel.Elements)
            {
                string type = (string)o["type"];
                if ("component".Equals(type))
                {
                    string from = (string)o["from"];
                    if (!string.IsNullOrEmpty(from))
                    {
                        for (int j = 0; j < components.Count; j++)
                        {
                            var component = (JObject)components[j];
                            string id = (string)component["id"];
                            if (from.Equals(id))
                            {
                                JSON.Merge(o, (JObject)component.DeepClone());

                                break;
                            }
                        }
                    }
                }
            }
            // The callbacks are set before SetAndStart, which runs later in SceneStart.
            sceneCanvas = new GeScene(sceneModel, payload);
            sceneCanvas.BeforeBeforeMount = onBeforeBeforeMount;
            sceneCanvas.OnMounted = onMounted;
            sceneCanvas.OnSnapshot = onSnapshot;


            // The one-shot Mounted action runs once and is cleared. Exit transitions for the
            // explicit exit scene and the previous view are queued onto the main-thread context
            // rather than run inline. Both are taken out of scenes, and plugins are stopped when
            // each transition ends if stopAllPlugin is set.
            void onBeforeBeforeMount(JObject option)
            {
                if (Mounted != null)
                {
                    Mounted?.Invoke();
                    Mounted = null;
                }
                
                string sceneUuid = (string)option.GetValue("exitTransitionSceneUuid");
                if (!string.IsNullOrEmpty(sceneUuid) && !sceneUuid.Equals(prevSceneCanvas.GetId()))
                {
                    GeScene find = scenes.Find(s => sceneUuid.Equals(s.GetId()));
                    if (find != null)
                    {
                        Task.Delay(0).ContinueWith(t => find.ExitTransition(() =>
                        {
                            if (stopAllPlugin)
                            {
                                StopAll("plugin");
                            }
                        }), TaskScheduler.FromCurrentSynchronizationContext());
                        scenes.Remove(find);
                    }
                }

                if (prevSceneCanvas != null)
                {
                    Task.Delay(0).ContinueWith(t => prevSceneCanvas.ExitTransition(() =>
                    {
                        if (stopAllPlugin)
                        {
                            StopAll("plugin");
                        }
                    }), TaskScheduler.FromCurrentSynchronizationContext());
                    scenes.Remove(prevSceneCanvas);
                }
            }

            // Walks backwards so removals don't skip entries, removing every other "scene"-type
            // view except the new one and the exit-transition scene.
            void onMounted(JObject option)
            {
                string exitTransitionSceneUuid = (string)option.GetValue("exitTransitionSceneUuid");
                for (int i = scenes.Count - 1; i >= 0; i--)
                {
                    GeScene geScene = scenes[i];
                    if ("scene".Equals(geScene.GetGeType()) &&
                        !geScene.GetId().Equals(sceneModel.Uuid) &&
                        !geScene.GetId().Equals(exitTransitionSceneUuid))
                    {
                        geScene.RecycleOrClear();
                        scenes.Remove(geScene);
                    }
                }
            }

            // During a snapshot, plugins whose id lacks "option" are hidden. The restore callback
            // passed to the snapshot code shows all plugins again.
            void onSnapshot(Action<Action> snapshotCallback)
            {
                plugins.ForEach(p =>
                {
                    if (!p.GetId().Contains("option"))
                    {
                        p.GetRootGameObject().SetActive(false);
                    }

                });
                snapshotCallback?.Invoke(() =>
                {
                    plugins.ForEach(p =>
                    {
                        p.GetRootGameObject().SetActive(true);
                    });
                });
            }

            if (prevSceneCanvas != null)
            {
                prevSceneCanvas.Destroy(() =>
                {
                    SceneStart();
                });
            }
            else
            {
                SceneStart();
            }

            return sceneModel;

            // Runs only after the previous view is gone. It records the new scene as current, lets
            // the next dispatch through, and rechecks the popups.
            void SceneStart()
            {
                sceneCanvas.SetAndStart();
                scenes.Add(sceneCanvas);
                currentScene = nextScene;
                currentGeScene = sceneCanvas;
                dispatching = false;
                CheckIfPopupSignAd();
            }
        }

        /// <summary>
        /// Installs the same handler set on scene models and, through "open", on every plugin
        /// model, so plugins can also open plugins, advance or start a CG.
        /// </summary>
        private void Subscribe(AbstractBaseScene m)
        {
            m.RunPluginJob = (pluginId, pluginJob) =>
            {
                // A plugin can open or close only if the game JSON defines it; unknown ids are
                // logged and ignored.
                JObject pluginModel = model.FindPluginByUuid(pluginId);
                if (pluginModel == null)
                {
                    LogLog.Error($"RunPluginJob not found plugin: {pluginId}");
                    return;
                }

                string action = (string)pluginJob.GetValue("action");
                int sortOrder = ((string)pluginJob.GetValue("sortOrder")).FromString();
                JObject parameters = (JObject)pluginJob.GetValue("params");
                GePlugin find = FindPluginByUuid(pluginId);
                switch (action)
                {
                    case "close":
                        // Closing a plugin that isn't open does nothing. When it is open, the
                        // count drops at once, but the view leaves the list only after Destroy and
                        // its exit transition finish.
                        if (find != null)
                        {
                            find.Destroy(() =>
                            {
                                find.ExitTransition(() =>
                                {
                                    plugins.Remove(find);
                                });
                            });
                            openedPluginCount--;
                        }

                        break;

                    case "open":
                        // Opening a plugin that is already open does nothing, which is why Escape
                        // alternates between open and close.
                        if (find == null)
                        {
                            // Params and the whole job are written into the shared plugin
                            // definition before the Plugin model is built.
                            pluginModel["params"] = parameters;
                            pluginModel["job"] = pluginJob;
                            Plugin pm = new Plugin(pluginModel);
                            Subscribe(pm);
                            find = new GePlugin(pm, options);
                            find.SetAndStart();
                            plugins.Add(find);
                            find.OnMounted = option =>
                            {
                                // For plugins whose id contains "option", the scene's
                                // "scene_el_menu" element is moved under the plugin's sub-object.
                                // Passing false keeps its local position, rotation and scale.
                                if (find.GetId().Contains("option"))
                                {
                                    var el = sceneCanvas.Elements.GetElement("scene_el_menu");
                                    el?.GetGameObject().transform.SetParent(find.subGameObject.transform, false);
                                }
                            };

                            // Same hide-and-restore behaviour as the scene snapshot: plugins
                            // without "option" in their id are hidden while the snapshot is taken.
                            find.OnSnapshot = snapshotCallback =>
                            {
                                // 將自己以外的 plugin 隱藏
                                // 但是 menu 不用
                                plugins.ForEach(p =>
                                {
                                    if (!p.GetId().Contains("option"))
                                    {
                                        p.GetRootGameObject().SetActive(false);
                                    }
                                });
                                snapshotCallback?.Invoke(() =>
                                {
                                    plugins.ForEach(p =>
                                    {
                                        p.GetRootGameObject().SetActive(true);
                                    });
                                });
                            };
                            openedPluginCount++;

                            // Example: with two plugins already open, a third with sortOrder 1
                            // gets 3 + 10 + 1 = 14, so later plugins draw above earlier ones.
                            find._sceneViewObj.SetSortingOrder(openedPluginCount + 10 + sortOrder);
                        }

                        break;
                }
            };
            // Scenes and plugins advance by sending {action, payload}, which goes straight to
            // Dispatcher.
            m.Next = body =>
            {
                body = body ?? new JObject();
                string action = (string)body.GetValue("action");
                JObject payload = (JObject)body.GetValue("payload");
                Dispatcher(action, payload);
            };
            // "payload.key" is a 1-based index into the CG list, and values outside 1..Count are
            // ignored. For example, key 2 plays the second entry.
            m.Cg = body =>
            {
                int key = Number.FromString(body.JObjectGet("payload").Get("key")?.ToString());
                if (key <= 0)
                {
                    return;
                }

                JObject gameJson = model.GetGameJson();
                JArray cgConfig = gameJson.JArrayGet("cg");
                if (key > cgConfig.Count)
                {
                    return;
                }

                isCgPlaying = true;
                currentCg = ((JObject)cgConfig[key - 1]).JObjectGet("");
                // Db defaults are reinstalled, the CG uuid becomes the first allowed parent, and
                // the jump passes stopAllPlugin so Play closes every plugin.
                InstallDb(gameJson.JObjectGet("db"), true);
                cgParentUuids.Add((string)currentCg.GetValue("uuid"));
                Dispatcher("next", new JObject { ["to"] = currentCg.GetValue("uuid"), ["stopAllPlugin"] = true});
            };
            m.Screen = body =>
            {
                JObject payload = body.JObjectGet("payload");
                int type = ((string)payload.GetValue("type")).FromString();
                int width = ((string)payload.GetValue("width")).FromString();
                int height = ((string)payload.GetValue("height")).FromString();
                // Type 1 switches to windowed at the given size, and type 2 to a full-screen
                // window at the current size; other types are ignored.
                switch (type)
                {
                    case 1:
                        Screen.SetResolution(width, height, FullScreenMode.Windowed);
                        break;
                    case 2:
                        Screen.SetResolution(Screen.width, Screen.height, FullScreenMode.FullScreenWindow);
                        break;
                }
            };
            // Only action "change" is handled. Every open plugin gets its props and job
            // translations reapplied and a full rerender, and every scene view rerenders, both
            // with the forTranslate option.
            m.Language = body =>
            {
                string action = (string)body.Get("action");
                if (!"change".Equals(action))
                {
                    return;
                }

                JObject payload = body.JObjectGet("payload");
                string code = (string)payload.GetValue("code"); // 語言代碼
                Db.SetLanguage(code, code);
                JObject option = new JObject();
                option["forTranslate"] = true; // 翻譯他

                plugins.ForEach(plugin =>
                {
                    JArray translations = plugin.model.Job.JArrayGet("t");
                    plugin.SetProps(plugin.model.Props, plugin.model.Parameters, translations);
                    plugin.needRenderAll = true;
                    plugin.RerenderAll(option);
                });
                scenes.ForEach(scene =>
                {

                    scene.needRenderAll = true;
                    scene.RerenderAll(option);
                });
                
                // The popups depend on the selected language, so they are checked again.
                CheckIfPopupSignAd();
            };
            m.Exit = body =>
            {
                OnExit();
            };
            m.Error = (res) =>
            {
                // Errors from models are only logged; no state changes.
                LogLog.Debug("Error");
            };
        }

        /// <summary>
        /// Returns the first open plugin view with this id, or null when none is open.
        /// </summary>
        private GePlugin FindPluginByUuid(string uuid)
        {
            return plugins.Find(el => el.GetId() == uuid);
        }

        /// <summary>
        /// Changes nothing when no scene view exists yet.
        /// </summary>
        private void OnLongPress(bool enable = true)
        {
            if (sceneCanvas != null)
            {
                sceneCanvas.isQuickAutoplay = enable;
            }
        }
        
        private void OnExit()
        {
            Exit?.Invoke();
        }

        /// <summary>
        /// The advertisement plugin is closed on every scene start and language change. Only on the
        /// home scene are the sign-in popup, advertisement and language picker decided again.
        /// </summary>
        private void CheckIfPopupSignAd()
        {
            if (currentGeScene == null)
            {
                return;
            }

            currentGeScene.model.RunPluginJob("advertisement", new JObject() { ["action"] = "close" });
            if (!string.Equals(_homeSceneUuid, currentGeScene.GetId()))
            {
                return;
            }

            string selectLang = (string)Db.Get("sys.env.selectLanguage.1", false);
            
            PopupSigninSignup.Singleton.SetGeScene(currentGeScene);
            PopupSigninSignup.Singleton.Display(IfPopupSigninSignup(), selectLang);

            if (IfPopupAdvertisement())
            {
                currentGeScene.model.RunPluginJob("advertisement", new JObject()
                {
                    ["action"] = "open",
                    ["params"] = new JObject(),
                });
            }

            // With no language chosen yet, both predicates return false, so the player first sees
            // only the language picker.
            if (string.IsNullOrEmpty(selectLang))
            {
                currentGeScene.model.RunPluginJob("language", new JObject()
                {
                    ["action"] = "open",
                    ["params"] = new JObject(),
                });
            }
        }

        /// <summary>
        /// Shows sign-in only if a language has been chosen, the device is online, no "user" entry
        /// is stored, and the store lists that language for this platform.
        /// </summary>
        private bool IfPopupSigninSignup()
        {
            // 這兩者一定要有值，才彈：第一次進遊戲且登入未處理時、或者使用者點擊該語系時，需要彈出登入視窗
            string selectLanguage = (string)Db.Get("sys.env.selectLanguage.1", false);
            if (string.IsNullOrEmpty(selectLanguage))
            {
                return false;
            }

            // 離線不彈
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return false;
            }

            // 已登入的用戶不需要登入彈窗
            string userData = PlayerPrefs.GetString("user"); 
            bool isUserLoggedIn = !string.IsNullOrEmpty(userData);
            if (isUserLoggedIn)
            {
                return false;
            }

            // The sign-in popup shows only if the chosen language is in the store's supported list
            // for this platform. Until the request returns, the stored config is an empty
            // placeholder, and with none stored (offline at start) an empty one is read.
            return storeConfig.GetValueOrDefault(storeId, new JObject()).JArrayGet($"sign.{platform}.supportLanguages").Any(t => t.Value<string>() == selectLanguage);
        }
        
        /// <summary>
        /// Opens the advertisement only with a chosen language, a network connection, and that
        /// language in advertisement.{platform}.supportLanguages of the store config. While the
        /// config is still an empty placeholder, no language matches and it returns false.
        /// </summary>
        private bool IfPopupAdvertisement()
        {
            string selectLanguage = (string)Db.Get("sys.env.selectLanguage.1", false);
            if (string.IsNullOrEmpty(selectLanguage))
            {
                return false;
            }

            // 離線不彈
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                return false;
            }

            // 只有支援的語言才會顯示此廣告Popup
            bool includes = storeConfig.GetValueOrDefault(storeId, new JObject()).JObjectGet($"advertisement.{platform}").JArrayGet("supportLanguages").Any(t => t.Value<string>() == selectLanguage);
            if (!includes)
            {
                return false;
            }

            return true;
        }
    }
}
