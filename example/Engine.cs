/*
 * Runs the game as a text console: each typed line becomes frames, a one-frame mouse click, a
 * contact, a move, or a message of that name to every active script, and the visible objects are
 * printed after it. All state sits in GameObject.scene and in the static flags of Application and
 * Input, which Load resets before Scenes.Build refills the scene. A scene asked for with
 * Application.LoadLevel is loaded only after the whole line has run, so the remaining frames of a
 * step still play in the old scene.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// Plays the Unity engine's part: starts in the title scene, turns each typed line into button
/// presses, frames, a mouse click or contacts, loads the scene that Application.LoadLevel names,
/// and prints what the scene then holds.
/// </summary>
public static class Engine
{
    public static string scene;

    public static void Main()
    {
        Load("title");
        Console.Write(Describe());
        string line;
        while (!Application.quit && (line = Console.ReadLine()) != null)
            Console.Write(Type(line));
    }

    public static void Load(string name)
    {
        // Order matters here. The old objects go first so that the objects Scenes.Build makes are
        // the only ones in the list. The pending load and quit flags are then cleared, so a scene
        // loaded from Type is not loaded again and does not end the game.
        GameObject.scene.Clear();
        Application.levelToLoad = null;
        Application.quit = false;
        scene = name;
        Scenes.Build(name);
    }

    /// <summary>
    /// Any object of the scene by name, shown or hidden; null when the scene has none.
    /// </summary>
    public static GameObject Find(string name)
    {
        return GameObject.scene.Find(gameObject => gameObject.name == name);
    }

    /// <summary>
    /// Takes one typed line and returns what the game prints for it.
    /// </summary>
    public static string Type(string line)
    {
        // Runs of spaces give no empty words, so "step  10" still has two words. A blank line does
        // nothing but print the scene.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string answer = words.Length == 0 ? "" : Do(words);
        if (Application.quit)
            return answer + "the game quit\n";
        if (Application.levelToLoad != null)
            Load(Application.levelToLoad);
        return answer + Describe();
    }

    static string Do(string[] words)
    {
        switch (words[0])
        {
            case "step":
                int frames;
                // A negative count parses, but it runs no frame and gives no error.
                if (words.Length != 2 || !int.TryParse(words[1], out frames))
                    return "step takes a number of frames\n";
                for (int frame = 0; frame < frames; frame++)
                    Frame();
                return "";
            case "click":
                // The button counts as pressed for exactly one frame and is then reset, so later
                // frames see no press.
                Input.buttonDown = 0;
                Frame();
                Input.buttonDown = -1;
                return "";
            case "touch":
                return Contact(words, "OnTriggerEnter", "OnTriggerStay");
            case "hit":
                return Contact(words, "OnCollisionEnter", "OnCollisionStay");
            case "leave":
                return Contact(words, "OnCollisionExit");
            case "move":
                // Needs exactly four words, and the object may be hidden. The Z coordinate is
                // kept, and a point is the decimal separator, so "move ufo 25 5" takes (22, 2, 0)
                // to (25, 5, 0).
                GameObject body = words.Length == 4 ? Find(words[1]) : null;
                float x, y;
                if (body == null || !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                    || !float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
                    return "move takes an object's name, X and Y\n";
                body.transform.position = new Vector3(x, y, body.transform.position.z);
                return "";
            default:
                // Any other first word is itself the message name, and further words are ignored,
                // so "Up" calls a method named Up on every active script.
                return Send(words[0], null) ? "" : "no active script takes " + words[0] + "\n";
        }
    }

    static void Frame()
    {
        Send("FixedUpdate", null);
        Send("Update", null);
    }

    static bool Send(string message, object value)
    {
        bool taken = false;
        // Iterates a copy, so a script that destroys or creates objects does not break the loop,
        // and an object destroyed during it still gets the message. The |= does not short-circuit,
        // so every object is sent the message even after one took it.
        foreach (GameObject gameObject in GameObject.scene.ToArray())
            taken |= gameObject.SendMessage(message, value);
        return taken;
    }

    // The player meets the named object: each message goes to every active script.
    static string Contact(string[] words, params string[] messages)
    {
        GameObject other = words.Length == 2 ? Find(words[1]) : null;
        if (other == null || !other.activeInHierarchy || other.GetComponent<Collider>() == null)
            return "no active object with a collider is named " + (words.Length > 1 ? words[1] : "") + "\n";
        // touch hands the scripts the other object's Collider, while hit and leave hand them a
        // Collision wrapping the other object.
        object contact = words[0] == "touch" ? other.GetComponent<Collider>() : new Collision(other);
        bool taken = false;
        foreach (string message in messages)
            taken |= Send(message, contact);
        // Succeeds when any script took any of the messages, but the error names only the first
        // message.
        return taken ? "" : "no active script takes " + messages[0] + "\n";
    }

    public static string Describe()
    {
        StringBuilder text = new StringBuilder("scene " + scene + "\n");
        foreach (GameObject gameObject in GameObject.scene)
        {
            if (!gameObject.activeInHierarchy)
                continue;
            text.Append("  " + gameObject.name + " at " + Show(gameObject.transform.position));
            Rigidbody body = gameObject.GetComponent<Rigidbody>();
            if (body != null)
                text.Append(" velocity " + Show(body.velocity) + " rotation " + Number(gameObject.transform.eulerAngles.z));
            text.Append("\n");
        }
        return text.ToString();
    }

    static string Show(Vector3 v)
    {
        return "(" + Number(v.x) + ", " + Number(v.y) + ", " + Number(v.z) + ")";
    }

    static string Number(float f)
    {
        // Prints up to two decimals, drops trailing zeros and uses a point: 0.5f prints as 0.5 and
        // 1100f as 1100.
        return f.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
