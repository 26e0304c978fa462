/*
 * Runs the game without the Unity player. Main reads the flags, registers the scenes and loads the
 * first one, then feeds each line typed on standard input to Execute until the game quits or input
 * ends. Quit then runs in either case. Execute turns each command into input state, button clicks,
 * method calls or collision messages, or into printed text and component fields through the two
 * Show overloads.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part: registers the game's scenes, loads scene 0 (or the one named),
/// runs frames and turns typed commands into key presses, clicks, touches and collisions.
/// Usage: dotnet run --project example [scene] [--phone] [--screen WIDTHxHEIGHT] [--offline]
/// </summary>
public static class Host
{
    public static void Main(string[] args)
    {
        // "--phone" makes the scenes be built the way they are on a phone.
        Scenes.Phone = args.Contains("--phone");
        StatsServer.Online = !args.Contains("--offline");
        // The argument after "--screen" must be WIDTHxHEIGHT; for example, "1280x720" sets a width
        // of 1280 and a height of 720. If the value is missing or malformed, the parse throws.
        int at = Array.IndexOf(args, "--screen");
        if (at >= 0)
        {
            string[] size = args[at + 1].Split('x');
            Screen.width = int.Parse(size[0]);
            Screen.height = int.Parse(size[1]);
        }
        Scenes.Register();
        Player.SceneLoaded += name => Console.WriteLine("Scene: " + name);
        // The scene is the first argument that is neither a flag nor the value after "--screen".
        // With "--screen 800x600 2.Menu" it is "2.Menu"; with no such argument, scene 0 loads.
        string scene = args.Where((a, i) => !a.StartsWith("--") && (at < 0 || i != at + 1)).FirstOrDefault();
        Player.Load(scene == null ? 0 : Player.IndexOf(scene));
        string line;
        // The loop ends when the game quits or input ends, and Quit runs afterwards in either
        // case.
        while (!Application.quitting && (line = Console.ReadLine()) != null)
            Execute(line);
        Quit();
    }

    static GameObject Find(string name)
    {
        GameObject o = GameObject.Find(name);
        if (o == null) Console.WriteLine("No active object named " + name);
        return o;
    }

    /// <summary>
    /// Joins the words from index `from`, leaving off the last `less` words. For "call Level Panel
    /// UI Open" with from 1 and less 2 it takes 5-1-2 = 2 words, giving "Level Panel".
    /// </summary>
    static string Rest(string[] words, int from, int less = 0) { return string.Join(" ", words.Skip(from).Take(words.Length - from - less)); }

    /// <summary>Runs one command line; see README.md for the list.</summary>
    public static void Execute(string line)
    {
        // Removing empty entries lets repeated spaces between words do no harm.
        string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        GameObject a, b;
        switch (w[0])
        {
            case "frames":
                // Counts down the requested frames, but stops early once a frame has quit the
                // game.
                for (int i = int.Parse(w[1]); i > 0 && !Application.quitting; i--) Player.Frame();
                break;
            case "key":
                Input.PressKey(Rest(w, 1));
                break;
            case "axis":
                // The last word is the value and the words before it are the axis name, so "axis
                // Mouse X 0.5" sets "Mouse X" to 0.5.
                Input.SetAxis(Rest(w, 1, 1), float.Parse(w[w.Length - 1]));
                break;
            case "click":
                a = Find(Rest(w, 1));
                // Nothing happens unless the object has a Button and that Button is enabled.
                if (a && a.GetComponent<Button>() && a.GetComponent<Button>().enabled) a.GetComponent<Button>().onClick.Invoke();
                break;
            case "call":
                a = Find(Rest(w, 1, 2));
                // The object name is every word but the last two. The second-last word must match
                // the component's type name exactly, and the last word is the method to call.
                MonoBehaviour target = a ? a.GetComponents<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == w[w.Length - 2]) : null;
                if (target) Player.Call(target, w[w.Length - 1]);
                break;
            case "type":
                a = Find(w[1]);
                if (a) a.GetComponent<InputField>().text = Rest(w, 2);
                break;
            case "touch":
                // Takes a touch id and a phase, where the phase name ignores case. A fourth word
                // "ui" marks the touch as being over the UI.
                Input.AddTouch(int.Parse(w[1]), Enum.Parse<TouchPhase>(w[2], true), w.Length > 3 && w[3] == "ui");
                break;
            case "pads":
                // "pads 2" gives the names "Gamepad 1" and "Gamepad 2", and "pads 0" gives none.
                Input.joysticks = Enumerable.Range(1, int.Parse(w[1])).Select(i => "Gamepad " + i).ToArray();
                break;
            case "pause":
                // Only the word "on" pauses; any other word resumes.
                Player.SendAll("OnApplicationPause", w[1] == "on");
                break;
            case "trigger":
                a = Find(w[1]); b = Find(w[2]);
                if (a && b)
                {
                    // Each of the two objects is told it entered the other's collider.
                    Player.Send(a, "OnTriggerEnter", b.GetComponent<Collider>());
                    Player.Send(b, "OnTriggerEnter", a.GetComponent<Collider>());
                }
                break;
            case "collide":
                a = Find(w[1]); b = Find(w[2]);
                if (a && b)
                {
                    // The normal points from b towards a, and the collision speed from the fourth
                    // word scales it into relativeVelocity. Only a gets OnCollisionEnter.
                    Vector3 normal = (a.transform.position - b.transform.position).normalized;
                    var contact = new ContactPoint { point = b.transform.position, normal = normal };
                    Player.Send(a, "OnCollisionEnter", new Collision { gameObject = b, relativeVelocity = normal * float.Parse(w[3]), contacts = new[] { contact } });
                }
                break;
            case "show":
                if (w.Length == 1) Show();
                else Show(Rest(w, 1));
                break;
            case "prefs":
                foreach (string p in PlayerPrefs.Dump()) Console.WriteLine(p);
                break;
            case "quit":
                Application.Quit();
                break;
            default:
                Console.WriteLine("Unknown command: " + w[0]);
                break;
        }
    }

    static void Show()
    {
        // Lists only active objects, and skips Text components whose text is empty.
        foreach (GameObject o in Player.SceneObjects().Where(o => o.activeInHierarchy))
            foreach (Text t in o.GetComponents<Text>().Where(t => t.text != ""))
                Console.WriteLine(o.name + ": " + t.text);
    }

    static void Show(string name)
    {
        // Unlike Find, this lookup also reaches inactive objects, so their state can be inspected.
        GameObject o = Player.SceneObjects().FirstOrDefault(x => x.name == name);
        if (o == null) { Console.WriteLine("No object named " + name); return; }
        Console.WriteLine(name + (o.activeInHierarchy ? " (active)" : " (inactive)") + " tag " + o.tag + " at " + o.transform.position);
        foreach (Component c in o.GetComponents<Component>())
        {
            Console.WriteLine("  " + c.GetType().Name);
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object v = f.GetValue(c);
                // Unity objects print by name and collections print by count. Anything else prints
                // through string concatenation, which turns null into an empty string.
                string text = v is UnityEngine.Object ? ((UnityEngine.Object)v).name : v is ICollection ? "[" + ((ICollection)v).Count + "]" : v + "";
                Console.WriteLine("    " + f.Name + " = " + text);
            }
        }
    }

    /// <summary>What the player does when the game ends: OnApplicationQuit, then the prefs are written.</summary>
    public static void Quit()
    {
        // OnApplicationQuit comes first so that the scripts can still set prefs before Flush
        // writes them.
        Player.SendAll("OnApplicationQuit");
        PlayerPrefs.Flush();
    }
}
