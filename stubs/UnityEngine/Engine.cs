// Stand-in for Unity's engine statics (Application, Screen, Input, Time, Debug, PlayerPrefs,
// ScreenCapture, AssetBundle) and its main-thread SynchronizationContext. Plain state that the
// host sets each frame; there is no window, renderer or device behind it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace UnityEngine
{
    public enum KeyCode { Space, Z, LeftControl, RightControl }

    public enum FullScreenMode { FullScreenWindow, Windowed }

    public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string persistentDataPath =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Render");
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static FullScreenMode fullScreenMode { get; private set; } = FullScreenMode.Windowed;

        public static void SetResolution(int width, int height, FullScreenMode fullscreenMode)
        {
            Screen.width = width;
            Screen.height = height;
            fullScreenMode = fullscreenMode;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Input
    {
        private static HashSet<KeyCode> held = new HashSet<KeyCode>(), before = new HashSet<KeyCode>();
        private static bool mouse, mouseBefore;
        public static Vector3 mousePosition;

        /// <summary>The host sets what is held in the frame about to run, every frame.</summary>
        public static void SetFrame(bool mouseButton, params KeyCode[] keys)
        {
            before = held;
            held = new HashSet<KeyCode>(keys);
            mouseBefore = mouse;
            mouse = mouseButton;
        }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !before.Contains(key);
        public static bool GetKeyUp(KeyCode key) => !held.Contains(key) && before.Contains(key);
        public static bool GetMouseButton(int button) => button == 0 && mouse;
        public static bool GetMouseButtonDown(int button) => button == 0 && mouse && !mouseBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouse && mouseBefore;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine(message);
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key) => values.GetValueOrDefault(key, "");
        public static void SetString(string key, string value) => values[key] = value;
    }

    public static class ScreenCapture
    {
        /// <summary>There is no renderer: the capture is an empty file, and the log says so.</summary>
        public static void CaptureScreenshot(string filename)
        {
            File.WriteAllBytes(filename, Array.Empty<byte>());
            Debug.Log("CaptureScreenshot " + Path.GetFileName(filename));
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    /// <summary>A bundle is a folder; an asset is the file at that path inside it.</summary>
    public class AssetBundle
    {
        private string folder;

        public static AssetBundle LoadFromFile(string path) => new AssetBundle { folder = path };

        public Object LoadAsset(string name)
        {
            string file = Path.Combine(folder, name);
            return File.Exists(file) ? new TextAsset { name = name, text = File.ReadAllText(file) } : null;
        }
    }

    /// <summary>The main thread's context: work posted from any thread runs when the host calls Exec each frame.</summary>
    public class UnitySynchronizationContext : SynchronizationContext
    {
        private readonly ConcurrentQueue<(SendOrPostCallback, object)> queue = new ConcurrentQueue<(SendOrPostCallback, object)>();

        public static UnitySynchronizationContext Install()
        {
            var context = new UnitySynchronizationContext();
            SetSynchronizationContext(context);
            return context;
        }

        public override void Post(SendOrPostCallback d, object state) => queue.Enqueue((d, state));

        public void Exec()
        {
            for (int n = queue.Count; n > 0 && queue.TryDequeue(out var work); n--)
            {
                work.Item1(work.Item2);
            }
        }
    }
}
