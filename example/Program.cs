using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Vuforia;

/// <summary>
/// The host's part: starts the game at level 0, runs the frame loop for typed commands (the
/// player's taps, drags and button clicks, the camera's frame quality) and prints what the screen
/// shows.
/// </summary>
public static class Host
{
    const string Help = "commands: wait S | press METHOD | gui LABEL | quality NONE/LOW/MEDIUM/HIGH | tap NAME | drag NAME DX DY | show | inspect NAME";
    static int logShown;

    public static void Main()
    {
        Start();
        Console.WriteLine(Help);
        Console.WriteLine(Run("show"));
        string line;
        while ((line = Console.ReadLine()) != null)
            Console.WriteLine(Run(line));
    }

    public static void Start()
    {
        Engine.Reset();
        ImageTargetBuilder.CameraQuality = ImageTargetBuilder.FrameQuality.FRAME_QUALITY_NONE;
        logShown = 0;
        Engine.Levels = Scenes.BuildOrder;
        Engine.BuildLevel = Scenes.Build;
        Engine.Open(Scenes.BuildOrder[0]);
    }

    public static void Wait(float seconds)
    {
        // The frame count is seconds over Time.deltaTime, rounded to the nearest whole number, so
        // a zero, negative or very short wait runs no frame.
        for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--)
            Engine.Frame();
    }

    /// <summary>Runs one command line and returns what it prints.</summary>
    public static string Run(string line)
    {
        // Everything after a '#' is dropped, so a line holding only a comment gives an empty
        // reply.
        line = line.Split('#')[0];
        string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0) return "";
        // The argument is the whole text after the first word, so a GUI label or object name may
        // hold spaces.
        string rest = line.Trim().Substring(words[0].Length).Trim();
        string said;
        switch (words[0])
        {
            case "wait":
                float seconds;
                if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) { said = Help; break; }
                Wait(seconds);
                said = "waited " + rest + " s";
                break;
            case "press":
                said = Press(rest);
                break;
            case "gui":
                Engine.Click = rest;
                Engine.Frame();
                // GUI.Button clears Engine.Click when its text matches, so a click still set after
                // the frame means no button with that text was drawn.
                said = Engine.Click == null ? "clicked " + rest : "no button " + rest + " on screen";
                // Cleared so that an unmatched click does not fire in a later frame.
                Engine.Click = null;
                break;
            case "quality":
                ImageTargetBuilder.FrameQuality quality;
                // The word is upper-cased and prefixed, so "low" parses as FRAME_QUALITY_LOW.
                if (!Enum.TryParse("FRAME_QUALITY_" + rest.ToUpperInvariant(), out quality)) { said = Help; break; }
                ImageTargetBuilder.CameraQuality = quality;
                Engine.Frame();
                said = "frame quality " + ImageTargetBuilder.CameraQuality;
                break;
            case "tap":
                said = Aim(rest);
                if (said != null) break;
                // A tap takes two frames, press then release, so GetButtonDown and GetButtonUp
                // each come true in their own frame.
                Engine.Fire1 = true;
                Engine.Frame();
                Engine.Fire1 = false;
                Engine.Frame();
                said = "tapped " + rest;
                break;
            case "drag":
                float dx, dy;
                if (words.Length != 4 || !float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dx)
                    || !float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dy)) { said = Help; break; }
                said = Aim(words[1]);
                if (said != null) break;
                Vector3 start = Engine.Pointer;
                Engine.Fire1 = true;
                Engine.Frame();
                // The pointer moves a quarter of the way per frame while Fire1 is held; "drag X 40
                // 0" moves it by 10, 20, 30 and then 40.
                for (int step = 1; step <= 4; step++)
                {
                    Engine.Pointer = start + new Vector3(dx, dy, 0) * (step / 4f);
                    Engine.Frame();
                }
                Engine.Fire1 = false;
                Engine.Frame();
                said = "dragged " + words[1];
                break;
            case "show":
                said = Show();
                break;
            case "inspect":
                said = Inspect(rest);
                break;
            default:
                said = Help;
                break;
        }
        // logShown counts the log lines already printed, so each reply adds only the new ones.
        for (; logShown < Engine.Log.Count; logShown++)
            said += "\nlog: " + Engine.Log[logShown];
        return said;
    }

    /// <summary>A uGUI button's click: the public method of that name on the level's behaviour
    /// that has it, then one frame.</summary>
    static string Press(string method)
    {
        foreach (GameObject go in Engine.Objects)
            foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
            {
                // Only parameterless public methods match, as a button's click handler takes no
                // argument.
                MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
                // Methods declared in MonoBehaviour's own assembly are skipped, so an engine
                // member with the same name is never pressed.
                if (m == null || m.DeclaringType.Assembly == typeof(MonoBehaviour).Assembly) continue;
                try { m.Invoke(b, null); }
                catch (TargetInvocationException e) { Engine.Log.Add(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " (" + method + ")"); }
                Engine.Frame();
                // Only the first matching behaviour, in object order, is called.
                return "pressed " + b.GetType().Name + "." + method;
            }
        return "no button calls " + method + " here";
    }

    /// <summary>Points at the object through the AR camera; null when it is in view.</summary>
    static string Aim(string name)
    {
        GameObject target = GameObject.Find(name), camera = GameObject.Find("Camera");
        if (target == null) return "no object " + name;
        if (camera == null) return "no AR camera here";
        Vector3 d = target.transform.position - camera.transform.position;
        // An object at or behind the camera's depth has no screen point.
        if (d.z <= 0) return name + " is not in view";
        // This inverts Camera.ScreenPointToRay: with an 800x480 screen, d = (1, -7, 14) gives x =
        // 400 + 480/14 ≈ 434.3 and y = 240 - 240 = 0.
        Engine.Pointer = new Vector3(Screen.width / 2f + d.x * Screen.height / d.z, Screen.height / 2f + d.y * Screen.height / d.z, 0);
        return null;
    }

    static string Show()
    {
        List<string> lines = new List<string> { "level " + Application.loadedLevelName };
        List<string> cameras = new List<string>(), canvases = new List<string>();
        foreach (GameObject go in Engine.Objects)
        {
            foreach (TextMesh t in go.GetComponents<TextMesh>()) lines.Add("  " + go.name + ": " + t.text);
            foreach (UnityEngine.UI.Text t in go.GetComponents<UnityEngine.UI.Text>()) lines.Add("  " + go.name + ": " + t.text);
            // Disabled cameras and canvases are left out of the list.
            foreach (Camera c in go.GetComponents<Camera>()) if (c.enabled) cameras.Add(go.name);
            foreach (Canvas c in go.GetComponents<Canvas>()) if (c.enabled) canvases.Add(go.name);
        }
        lines.Add("gui: " + string.Join("  ", Engine.Drawn));
        lines.Add("cameras: " + string.Join(", ", cameras) + "; canvases: " + string.Join(", ", canvases));
        return string.Join("\n", lines);
    }

    static string Inspect(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) return "no object " + name;
        Transform t = go.transform;
        string said = name + " at " + t.position + " local " + t.localPosition + " rotation " + t.localRotation.eulerAngles
            + " parent " + (t.parent == null ? "none" : t.parent.name) + " tag " + go.tag;
        foreach (Component c in go.GetComponents<Component>())
        {
            // The Transform's values are already in the first line.
            if (c is Transform) continue;
            List<string> fields = new List<string>();
            // Only public instance fields are listed, so private state does not appear.
            foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                fields.Add(f.Name + "=" + Value(f.GetValue(c)));
            said += "\n  " + c.GetType().Name + ": " + string.Join(", ", fields);
        }
        return said;
    }

    static string Value(object value)
    {
        if (value == null) return "null";
        // An array shows only its length, and a material shows only its texture.
        if (value is Array) return "[" + ((Array)value).Length + "]";
        if (value is Material) return "texture " + Value(((Material)value).mainTexture);
        // Floats show at most three decimals in the invariant culture: 1/3 shows as "0.333".
        if (value is float) return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
        return value.ToString();
    }
}
