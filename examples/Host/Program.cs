// Does the engine's part and no more: creates App, calls Init, then runs frames for the commands
// read from standard input (keys, Escape, clicks, waits) and prints the screen after each one.
using System;
using System.IO;
using System.Threading;
using Newtonsoft.Json.Linq;
using Render;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Exit code 2 marks a usage error. A normal end of input returns 0, and an app Exit callback ends
// the process with 0.
if (args.Length < 1)
{
    Console.Error.WriteLine("usage: Host GAME [resourceBaseUrl] [platform]");
    return 2;
}

UnitySynchronizationContext context = UnitySynchronizationContext.Install();
JObject options = new JObject();
if (args.Length > 1)
{
    options["resourceBaseUrl"] = args[1];
}

// A directory argument is loaded as an asset bundle. Anything else is read as a game JSON file.
App app = Directory.Exists(args[0])
    ? new App(options, null, AssetBundle.LoadFromFile(args[0]))
    : new App(options, JObject.Parse(File.ReadAllText(args[0])));
app.platform = args.Length > 2 ? args[2] : "pc";
app.BeforeInit = () => Console.WriteLine("BeforeInit");
app.AfterInit = () => Console.WriteLine("AfterInit");
app.Mounted = () => Console.WriteLine("Mounted");
app.Exit = () =>
{
    Console.WriteLine("Exit");
    // This ends the process straight away, so no later frame or PrintScreen runs after Exit.
    Environment.Exit(0);
};
app.Init();
// One frame after Init lets the work queued during Init run before the first screen is printed.
Frame(false);
PrintScreen();

string line;
while ((line = Console.ReadLine()) != null)
{
    // Repeated spaces give no empty words, so an empty line has command "" and prints the help
    // text.
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    string command = words.Length > 0 ? words[0] : "";
    string arg = words.Length > 1 ? words[1] : "";
    switch (command)
    {
        // The key is down for one frame and up in the next, so the app sees both the press and the
        // release.
        case "key" when Key(arg) is KeyCode key:
            Frame(false, null, key);
            Frame(false);
            break;
        case "hold" when words.Length > 2 && (arg == "mouse" || Key(arg) != null):
            KeyCode[] held = arg == "mouse" ? new KeyCode[0] : new[] { Key(arg).Value };
            // Seconds become frames at 60 per second, truncated. For example, 1.5 gives 90 frames
            // and 0.01 gives none.
            for (int i = (int)(double.Parse(words[2]) * 60); i > 0; i--)
            {
                // With "mouse" the key list is empty and only the mouse is held.
                Frame(arg == "mouse", null, held);
            }
            // The closing frame releases whatever was held.
            Frame(false);
            break;
        case "esc":
            Frame(false, app.OnkeypressEscape);
            break;
        case "click":
            Button button = GameObject.Find(arg)?.GetComponent<Button>();
            if (button == null)
            {
                Console.WriteLine($"no button {arg}");
                // Skips PrintScreen because the screen is unchanged.
                continue;
            }
            // A press frame comes first, then a release frame in which onClick runs, as a real
            // click spans two frames.
            Frame(true);
            Frame(false, button.onClick.Invoke);
            break;
        case "wait":
            for (int i = int.Parse(arg); i > 0; i--)
            {
                Frame(false);
            }
            break;
        default:
            Console.WriteLine("commands: key space|z|lctrl|rctrl, hold space|z|lctrl|rctrl|mouse SECONDS, esc, click NAME, wait FRAMES");
            // An unknown command prints only the help text, and the screen is not printed.
            continue;
    }
    PrintScreen();
}
return 0;

static KeyCode? Key(string name) => name switch
{
    "space" => KeyCode.Space,
    "z" => KeyCode.Z,
    "lctrl" => KeyCode.LeftControl,
    "rctrl" => KeyCode.RightControl,
    _ => null,
};

// One frame: the input held in it, Update, what the engine delivers in the frame (a click, Escape),
// OnPostRender, the main thread's queued work, then about 1/60 s.
void Frame(bool mouse, Action deliver = null, params KeyCode[] keys)
{
    // Input has to be set before Update so that Update reads this frame's state.
    Input.SetFrame(mouse, keys);
    // The step is always exactly 1/60 s, however long the frame really took.
    Time.deltaTime = 1f / 60;
    app.Update();
    deliver?.Invoke();
    app.OnPostRender();
    // Runs the work queued on the main thread, such as await continuations, once per frame after
    // rendering.
    context.Exec();
    // Real time passes as well, so background work such as HTTP requests can finish between
    // frames.
    Thread.Sleep(16);
}

static void PrintScreen()
{
    void print(GameObject go, string indent)
    {
        string text = go.GetComponent<Text>() is Text t ? $" \"{t.text}\"" : "";
        string order = go.GetComponent<Canvas>() is Canvas c ? $" [sortingOrder {c.sortingOrder}]" : "";
        Console.WriteLine(indent + go.name + text + order);
        // Only active objects are printed, and an inactive object hides its whole subtree.
        for (int i = 0; i < go.transform.childCount; i++)
        {
            GameObject child = go.transform.GetChild(i).gameObject;
            if (child.activeSelf)
            {
                print(child, indent + "  ");
            }
        }
    }

    Console.WriteLine("--- screen");
    foreach (GameObject root in SceneManager.GetActiveScene().GetRootGameObjects())
    {
        if (root.activeSelf)
        {
            print(root, "  ");
        }
    }
    Console.WriteLine($"  Screen {Screen.width}x{Screen.height} {Screen.fullScreenMode}");
}
