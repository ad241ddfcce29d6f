// The example: plays the Unity player's part for the scripts in src/. It sets the build list and
// builds each scene when it loads (Scenes), reads commands from standard input, one a line, turns
// them into frames and into pointer, button, key and trigger messages, and writes what the game
// prints. The player starts with scene 0, the splash screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using UnityEngine;

public static class Host
{
    /// <summary>
    /// Game time advances one thirtieth of a second per Engine.Step, so "wait 1.5" rounds 1.5 × 30
    /// to 45 frames, and "wait 0.01" rounds 0.3 down to no frame at all.
    /// </summary>
    const int FramesPerSecond = 30;
    const int DragFrames = 10;

    /// <summary>
    /// A static constructor runs before Main's first line, so the build list and scene builder are
    /// in place before "load 0" asks for scene 0.
    /// </summary>
    static Host()
    {
        Engine.scenes = Scenes.list;
        Engine.build = Scenes.Build;
    }

    public static void Main()
    {
        // A load only takes effect at the end of a frame, so "load 0" also steps two frames: the
        // first builds Splash, and the second gives its scripts Start and Update.
        Run("load 0");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            try
            {
                Run(line);
            }
            catch (Exception e)
            {
                // Any exception from a command, such as an unparsable number or a value that does
                // not convert, is printed and the next line is read, so one bad line never ends
                // the session.
                Console.WriteLine("error: " + e.Message);
            }
        }
    }

    public static void Run(string line)
    {
        // Runs of spaces collapse here and the words are later rejoined with single spaces, so an
        // object name containing two spaces in a row can never be matched.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return;
        string rest = string.Join(" ", words.Skip(1));
        KeyCode key;
        int index;
        int trailing;
        if (words[0] == "load")
        {
            // A number loads by build index and anything else loads by name, so "load 3" and "load
            // Scene2" reach the same scene.
            if (int.TryParse(rest, out index))
                Application.LoadLevel(index);
            else
                Application.LoadLevel(rest);
            // The first frame runs the pending load and builds the scene; the second runs the new
            // scripts' Start and first Update.
            Frames(2);
        }
        else if (words[0] == "wait")
            Frames((int)Math.Round(Number(rest) * FramesPerSecond));
        else if (words[0] == "key" && Enum.TryParse(rest, out key))
        {
            // The key is held for exactly one frame, so Input.GetKey sees it in one Update only.
            Input.held.Add(key);
            Engine.Step();
            Input.held.Remove(key);
        }
        else if (Trailing.TryGetValue(words[0], out trailing))
        {
            // The object's name is what stands between the command and its last words.
            GameObject target = Find(string.Join(" ", words.Skip(1).Take(words.Length - 1 - trailing)));
            // An unknown object name prints a notice from Find and the command steps no frame.
            if (target != null)
                Act(words, target);
        }
        else
            Console.WriteLine("unknown command: " + line);
    }

    /// <summary>
    /// The number of words after the object name that each command takes, so the name in between
    /// may contain spaces. For "drag cap_ grinder 1 2", 5 words minus the command and 2 trailing
    /// leave 2 words, "cap_ grinder", moved toward x 1, y 2.
    /// </summary>
    static readonly Dictionary<string, int> Trailing = new Dictionary<string, int>
    {
        { "drag", 2 }, { "set", 2 }, { "call", 1 }, { "touch", 1 }, { "tap", 0 }, { "show", 0 }
    };

    static void Act(string[] words, GameObject target)
    {
        switch (words[0])
        {
            case "drag":
                // The target keeps its own z, so only x and y come from the command.
                Drag(target, new Vector3(Number(words[^2]), Number(words[^1]), target.transform.position.z));
                break;
            case "set":
                Set(target, words[^2], words[^1]);
                break;
            case "call":
                target.SendMessage(words[^1]);
                Engine.Step();
                break;
            case "touch":
                // The other object's first Collider, or null if it has none, goes to the target's
                // OnTriggerEnter; the frame steps even when the other name is not found.
                GameObject other = Find(words[^1]);
                if (other != null)
                    target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
                Engine.Step();
                break;
            case "tap":
                Tap(target);
                break;
            default:
                Show(target);
                break;
        }
    }

    static float Number(string text)
    {
        // The invariant culture makes "1.5" parse the same on any system locale.
        return float.Parse(text, CultureInfo.InvariantCulture);
    }

    static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Step();
    }

    static GameObject Find(string name)
    {
        // GameObject.Find only sees active objects, so the fallback searches every object by name,
        // letting hidden ones be shown, set or activated by their scripts.
        GameObject target = GameObject.Find(name) ?? Engine.objects.FirstOrDefault(o => o.name == name);
        if (target == null)
            Console.WriteLine("no object: " + name);
        return target;
    }

    /// <summary>As in Unity, only an active object with an enabled collider takes the pointer.</summary>
    static bool Hit(GameObject target)
    {
        Collider collider = target.GetComponent<Collider>();
        return target.activeSelf && collider != null && collider.enabled;
    }

    static void Drag(GameObject target, Vector3 to)
    {
        // Whether the pointer hits is decided once, before the drag; the pointer still moves for
        // 12 frames even when nothing receives the messages.
        bool hit = Hit(target);
        Vector3 from = target.transform.position;
        Input.mousePosition = from;
        if (hit)
            target.SendMessage("OnMouseDown");
        Engine.Step();
        for (int i = 1; i <= DragFrames; i++)
        {
            float t = (float)i / DragFrames;
            // The pointer moves in ten equal steps and ends exactly on the target point; from (0,
            // 0) to (2, 0), step 5 has t 0.5 and puts it at (1, 0).
            Input.mousePosition = from * (1f - t) + to * t;
            if (hit)
                target.SendMessage("OnMouseDrag");
            Engine.Step();
        }
        if (hit)
            target.SendMessage("OnMouseUp");
        Engine.Step();
    }

    static void Tap(GameObject target)
    {
        tk2dButton button = target.GetComponent<tk2dButton>();
        // An object with a tk2dButton goes only through Click; other objects get down and up in
        // the same frame, with no drag between.
        if (button != null && target.activeSelf)
            button.Click();
        else if (button == null && Hit(target))
        {
            Input.mousePosition = target.transform.position;
            target.SendMessage("OnMouseDown");
            target.SendMessage("OnMouseUp");
        }
        Engine.Step();
    }

    /// <summary>A public field of the object's scripts, for those that scripts outside src/ set.</summary>
    static void Set(GameObject target, string name, string value)
    {
        // Every script on the object that has a public field of that name gets the value,
        // converted to the field's type; "set spoon speed 2.5" would write 2.5 into a float field
        // named speed.
        foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
        {
            FieldInfo field = script.GetType().GetField(name);
            if (field != null)
                field.SetValue(script, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
        }
    }

    static void Show(GameObject target)
    {
        Transform t = target.transform;
        // Positions and scales show at most two decimals and the z angle one.
        string line = string.Format(CultureInfo.InvariantCulture, "{0} {1} at {2:0.##} {3:0.##} scale {4:0.##} {5:0.##} z {6:0.#}",
            target.name, target.activeSelf ? "active" : "inactive", t.position.x, t.position.y, t.localScale.x, t.localScale.y, t.eulerAngles.z);
        tk2dSprite sprite = target.GetComponent<tk2dSprite>();
        if (sprite != null)
            line += string.Format(CultureInfo.InvariantCulture, " alpha {0:0.##} order {1}", sprite.color.a, sprite.SortingOrder);
        Collider collider = target.GetComponent<Collider>();
        if (collider != null)
            line += " collider " + (collider.enabled ? "on" : "off");
        tk2dButton button = target.GetComponent<tk2dButton>();
        if (button != null)
            line += " button " + (button.enabled ? "on" : "off");
        // The script list leaves out iTween and Tweener components.
        var scripts = target.GetComponents<MonoBehaviour>().Where(s => !(s is iTween || s is Tweener));
        Console.WriteLine(line + " scripts " + string.Join(",", scripts.Select(s => s.GetType().Name)));
    }
}
