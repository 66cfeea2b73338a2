/*
 * Runs the game from standard input. Start resets the Engine and loads the main menu. Main then
 * reads one line at a time and hands it to Command, which turns it into frames, a tap, a look, a
 * contact, a tilt, mouse motion or a button press. After each line, Screen prints what changed
 * since its previous call. Screen keeps its memory in the static fields, which a new scene load
 * clears, so it reports only differences. Most commands end with one Engine.Frame so the scripts
 * react before Screen looks.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part for the game's scripts: it starts the first scene, turns each typed line into
/// a touch, a contact or frames, and prints what a player would see change.
/// </summary>
public static class Host
{
    /// <summary>
    /// Screen compares this with Engine.loads. Reset never zeroes loads and Load always raises it,
    /// so setting this to 0 in Start makes the first Screen report the scene.
    /// </summary>
    static int shownLoad;
    /// <summary>
    /// An object missing from this map counts as hidden before, so a new active object is reported
    /// as shown and a new inactive one is not reported.
    /// </summary>
    static readonly Dictionary<GameObject, bool> shown = new Dictionary<GameObject, bool>();
    /// <summary>
    /// A component seen for the first time is reported only if its value is not empty.
    /// </summary>
    static readonly Dictionary<Component, string> values = new Dictionary<Component, string>();
    /// <summary>
    /// A change is printed even when the GUI text becomes empty.
    /// </summary>
    static string shownGui = "";

    public static void Main()
    {
        Start();
        Console.WriteLine(Screen());
        string line;
        // Stops when the game quits, input ends, or the line is "quit".
        while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            string said = Command(line.Trim());
            if (said != null) Console.WriteLine(said);
            string seen = Screen();
            if (seen != "") Console.WriteLine(seen);
        }
    }

    /// <summary>Starts the game on its main menu.</summary>
    public static void Start()
    {
        // sceneBuilder must be set before Load, because Load calls it at once.
        Engine.Reset();
        Engine.sceneBuilder = Scenes.Build;
        shownLoad = 0;
        Engine.Load("Mainmenu");
    }

    /// <summary>Carries out one typed line; says why where it names nothing in the scene.</summary>
    public static string Command(string line)
    {
        // Extra spaces are dropped, so "tap   x" gives the two words "tap" and "x".
        string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int frames;
        if (words.Length == 0) return null;
        // A bare number runs that many frames, stopping early if the game quits; zero or a
        // negative number runs none.
        if (words.Length == 1 && int.TryParse(words[0], out frames))
        {
            for (int i = 0; i < frames && !Engine.quit; i++) Engine.Frame();
            return null;
        }
        switch (words[0])
        {
            case "tap":
                // The line is trimmed and starts with "tap", so Substring(3) is whatever names
                // followed. Every active object with that name gets OnMouseDown.
                if (words.Length != 2 || Named(words[1]).Count == 0) return "nothing here named " + line.Substring(3).Trim();
                foreach (GameObject go in Named(words[1])) go.SendMessage("OnMouseDown");
                break;
            case "look":
                if (words.Length != 2 || Named(words[1]).Count == 0) return "nothing here named " + line.Substring(4).Trim();
                // One line per matching object, and no frame runs.
                return string.Join(Environment.NewLine, Named(words[1]).Select(Look));
            case "enter": case "exit": case "hit":
                // Each name needs an active object, and only the first of each is used, as in "hit
                // car1 road".
                if (words.Length != 3 || Named(words[1]).Count == 0 || Named(words[2]).Count == 0)
                    return "nothing here named " + string.Join(" or ", words.Skip(1));
                Contact(words[0], Named(words[1])[0], Named(words[2])[0]);
                break;
            case "tiltx":
                // Only x changes, and it stays until the next tiltx. A missing or unreadable
                // number gives 0.
                Input.acceleration = new Vector3(Number(words, 1), Input.acceleration.y, Input.acceleration.z);
                break;
            case "mouse":
                Input.axes["Mouse X"] = Number(words, 1);
                Input.axes["Mouse Y"] = Number(words, 2);
                Engine.Frame();
                // The axes hold for exactly one frame. Returning here skips the shared frame
                // below, so only one frame runs.
                Input.axes.Clear();
                return null;
            default:
                // Any other word is taken as a button name.
                string said = Press(words[0]);
                if (said != null) return said;
                break;
        }
        Engine.Frame();
        return null;
    }

    static float Number(string[] words, int at)
    {
        float value;
        // The invariant culture makes "0.5" parse the same on every machine.
        return words.Length > at && float.TryParse(words[at], NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
    }

    static List<GameObject> Named(string name)
    {
        // Inactive objects cannot be tapped, looked at or touched.
        return Engine.Objects.Where(go => go.activeSelf && go.name == name).ToList();
    }

    /// <summary>Where an object is: its position, its rotation in Euler angles, and its material where it has a Renderer.</summary>
    static string Look(GameObject go)
    {
        Renderer renderer = go.GetComponent<Renderer>();
        return go.name + ": at " + go.transform.position + ", turned " + go.transform.eulerAngles
            + (renderer != null && renderer.material != null ? ", material " + renderer.material.name : "");
    }

    /// <summary>A met B: OnTriggerEnter, OnTriggerExit or OnCollisionEnter on A's scripts, with B's collider.</summary>
    static void Contact(string kind, GameObject a, GameObject b)
    {
        // This is null when B has no Collider. A trigger message gets B's collider; a hit gets a
        // Collision whose contact names A's own collider.
        Collider other = b.GetComponent<Collider>();
        if (kind == "hit")
        {
            Collision collision = new Collision { gameObject = b, collider = other };
            collision.contacts = new[] { new ContactPoint { thisCollider = a.GetComponent<Collider>() } };
            a.SendMessage("OnCollisionEnter", collision);
        }
        else
            a.SendMessage(kind == "enter" ? "OnTriggerEnter" : "OnTriggerExit", other);
    }

    /// <summary>Presses the button bound to a script's public method: "method", or "Class.method" where two scripts have it.</summary>
    static string Press(string button)
    {
        string[] parts = button.Split('.');
        // For "MenuScript.Play" the method is "Play" and the class "MenuScript". With more dots,
        // only the first part is compared.
        string method = parts[parts.Length - 1];
        List<Component> scripts = new List<Component>();
        foreach (GameObject go in Engine.Objects)
            if (go.activeSelf)
                foreach (Component script in go.Components)
                {
                    // Only public, parameterless instance methods count.
                    MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
                    // Methods declared in the engine's assembly are excluded, so inherited engine
                    // members never become buttons.
                    if (m != null && m.DeclaringType.Assembly != typeof(GameObject).Assembly && (parts.Length == 1 || script.GetType().Name == parts[0]))
                        scripts.Add(script);
                }
        if (scripts.Count == 0) return "no button here for " + button;
        List<string> kinds = scripts.Select(s => s.GetType().Name).Distinct().ToList();
        // Several classes sharing the method must be told apart; the first class found is given as
        // the example.
        if (kinds.Count > 1) return button + " is on " + string.Join(" and ", kinds) + ": say which, as " + kinds[0] + "." + method;
        // All components of that one class are called. Engine.Call logs their exceptions.
        foreach (Component script in scripts) Engine.Call(script, method, null);
        return null;
    }

    /// <summary>What changed on screen since the last call: the scene, objects shown or hidden, texts, sliders, GUI text, log lines, URLs.</summary>
    public static string Screen()
    {
        List<string> lines = new List<string>();
        // On a new load, the memory is cleared, so every active object and every non-empty value
        // is reported again.
        if (Engine.loads != shownLoad)
        {
            shownLoad = Engine.loads;
            lines.Add("scene: " + Engine.sceneName);
            shown.Clear();
            values.Clear();
        }
        List<string> nowShown = new List<string>(), nowHidden = new List<string>();
        foreach (GameObject go in Engine.Objects)
        {
            bool was;
            // A known object is reported when its active flag changed; an unknown one only when it
            // is active.
            if (shown.TryGetValue(go, out was) ? was != go.activeSelf : go.activeSelf)
                (go.activeSelf ? nowShown : nowHidden).Add(go.name);
            shown[go] = go.activeSelf;
            foreach (Component part in go.Components)
            {
                string value = part is Text ? ((Text)part).text : part is Slider ? ((Slider)part).value.ToString(CultureInfo.InvariantCulture) : null;
                string before;
                // Skips components that are neither Text nor Slider, and values that have not
                // changed.
                if (value == null || (values.TryGetValue(part, out before) ? before == value : value == "")) continue;
                values[part] = value;
                lines.Add((part is Text ? "text " : "slider ") + go.name + ": " + value);
            }
        }
        // The shown line goes right after any scene line, ahead of the texts.
        if (nowShown.Count > 0) lines.Insert(lines.Count > 0 && lines[0].StartsWith("scene") ? 1 : 0, "shown: " + string.Join(", ", nowShown));
        if (nowHidden.Count > 0) lines.Add("hidden: " + string.Join(", ", nowHidden));
        string gui = string.Join(" | ", Engine.gui);
        if (gui != shownGui) lines.Add("gui: " + gui);
        shownGui = gui;
        lines.AddRange(Engine.log.Select(l => "log: " + l));
        lines.AddRange(Engine.urls.Select(u => "url opened: " + u));
        if (Engine.quit) lines.Add("the game quits");
        // Log and URL lines are drained after printing, so each appears once. The gui list is
        // cleared by Engine.Frame instead.
        Engine.log.Clear();
        Engine.urls.Clear();
        return string.Join(Environment.NewLine, lines);
    }
}
