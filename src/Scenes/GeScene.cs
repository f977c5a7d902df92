/*
 * Holds a scene model's canvas. SetAndStart builds the SceneView and one Component per model
 * element, the first Update fires the mount callbacks, and RunJobs hands button jobs to the model
 * by type. The mounted and destroyed flags decide whether clicks and jobs still act. A snapshot
 * job stores a restore action through OnSnapshot, and TakeSnapshot later captures the frame and
 * runs it. RecycleOrClear destroys the root GameObject and empties Elements.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using Render.Models;
using Render.View;
using UnityEngine;

namespace Render.Scenes
{
    /// <summary>The canvas of a scene: its root GameObject and one Component per element.</summary>
    public class GeScene
    {
        public readonly AbstractBaseScene model;
        public bool isQuickAutoplay;
        public bool needRenderAll;
        public Action<JObject> BeforeBeforeMount;
        public Action<JObject> OnMounted;
        /// <summary>
        /// The handler receives a setter and passes it the action to run after the capture, which
        /// stays pending until TakeSnapshot.
        /// </summary>
        public Action<Action<Action>> OnSnapshot;
        public readonly ElementList Elements = new ElementList();
        public SceneView _sceneViewObj;
        protected readonly JObject payload;
        private bool mounted;
        private bool destroyed;
        private Action snapshotRestore;

        public GeScene(AbstractBaseScene model, JObject payload)
        {
            this.model = model;
            this.payload = payload;
        }

        public virtual string GetId() => model.Uuid;

        public virtual string GetGeType() => "scene";

        public GameObject GetRootGameObject() => _sceneViewObj?.root;

        /// <summary>The translations looked up before the game's own.</summary>
        internal virtual JArray GetTranslations() => null;

        /// <summary>
        /// GePlugin overrides this, so whatever it returns must exist before SetAndStart builds the
        /// Components.
        /// </summary>
        protected virtual GameObject ElementParent() => _sceneViewObj.root;

        public virtual void SetAndStart()
        {
            _sceneViewObj = new SceneView(GetId());
            foreach (JObject element in model.Elements)
            {
                Elements.Add(new Components.Component(element, this, ElementParent()));
            }
        }

        public virtual void Update()
        {
            // Runs once, since mounted is never reset: BeforeBeforeMount, then OnMounted, both
            // with the constructor's payload.
            if (!mounted)
            {
                mounted = true;
                BeforeBeforeMount?.Invoke(payload);
                OnMounted?.Invoke(payload);
            }

            // Mounting has happened by now, so while the flag is set, Next is called on every
            // Update until Destroy.
            if (isQuickAutoplay)
            {
                OnClick();
            }
        }

        public void OnClick()
        {
            // Ignored before the first Update and after Destroy.
            if (mounted && !destroyed)
            {
                model.Next(new JObject { ["action"] = "next" });
            }
        }

        public void OnPostRender()
        {
            TakeSnapshot();
        }

        /// <summary>Captures the frame just drawn for a pending snapshot job, then restores.</summary>
        protected void TakeSnapshot()
        {
            // The field is cleared before capturing, so each pending snapshot is taken once, even
            // when both Update (in GePlugin) and OnPostRender reach here.
            Action restore = snapshotRestore;
            if (restore == null)
            {
                return;
            }

            snapshotRestore = null;
            ScreenCapture.CaptureScreenshot(Path.Combine(Application.persistentDataPath, "snapshot.png"));
            restore();
        }

        /// <summary>Runs a button's jobs in order, each by its type.</summary>
        internal void RunJobs(JArray jobs)
        {
            foreach (JObject job in jobs)
            {
                // Checked before each job, so if a job leads to Destroy, the remaining jobs are
                // skipped.
                if (destroyed)
                {
                    return;
                }

                // A missing "type" reads as null and, like any unknown type, goes to model.Error
                // with the whole job.
                switch ((string)job["type"])
                {
                    case "plugin":
                        model.RunPluginJob((string)job["id"], job);
                        break;
                    case "next":
                        model.Next(job);
                        break;
                    case "cg":
                        model.Cg(job);
                        break;
                    case "screen":
                        model.Screen(job);
                        break;
                    case "language":
                        model.Language(job);
                        break;
                    case "exit":
                        model.Exit(job);
                        break;
                    case "snapshot":
                        // Nothing is captured here, and nothing happens without a handler.
                        OnSnapshot?.Invoke(restore => snapshotRestore = restore);
                        break;
                    default:
                        model.Error(job);
                        break;
                }
            }
        }

        public void RerenderAll(JObject option)
        {
            if (!needRenderAll)
            {
                return;
            }

            Elements.ForEach(c => c.Render());
            needRenderAll = false;
        }

        /// <summary>The canvas stops taking clicks and jobs.</summary>
        public void Destroy(Action done)
        {
            // Only sets the flag and calls done at once; the root GameObject stays until
            // RecycleOrClear.
            destroyed = true;
            done();
        }

        public void ExitTransition(Action done)
        {
            RecycleOrClear();
            done();
        }

        public void RecycleOrClear()
        {
            // _sceneViewObj is null before SetAndStart; Elements is cleared either way.
            if (_sceneViewObj != null)
            {
                UnityEngine.Object.Destroy(_sceneViewObj.root);
            }

            Elements.Clear();
        }
    }

    public class ElementList : List<Components.Component>
    {
        /// <summary>
        /// The first element whose GameObject is named id wins; null when none matches.
        /// </summary>
        public Components.Component GetElement(string id) => Find(c => c.GetGameObject().name == id);
    }
}
