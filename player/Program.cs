/*
 * Drives the game from text commands. Main builds a fresh world with Splash loaded, then reads
 * lines from a file or standard input until input ends or a quit is requested, printing whatever
 * each command returns. Run parses one command: most commands act and then advance one frame, wait
 * runs for a span of seconds, and show and dump only read state. Named resolves object names for
 * every command, Send turns a text argument into the target method's parameter type, Drag plays a
 * ten-frame gesture, and Text and Show format what is on screen.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using TMPro;
using UnityEngine;

/// <summary>The engine's part: loads the Splash scene, runs frames and hands typed commands to the scripts.</summary>
public static class Program
{
    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        Start();
        // The first argument, when given, is a script file; otherwise commands come from the
        // console.
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        string line;
        while (!World.QuitRequested && (line = input.ReadLine()) != null)
        {
            string output;
            // Only ArgumentException is turned into output, so a missing object or unknown key
            // name is printed and the run goes on; other exceptions, such as FormatException from
            // a bad number, leave Main.
            try { output = Run(line); }
            catch (ArgumentException e) { output = e.Message; }
            if (output != null) Console.WriteLine(output);
        }
        return 0;
    }

    /// <summary>A fresh world with the two scenes, Splash loaded.</summary>
    public static void Start()
    {
        // Reset must come before Register so the scenes go into the new world, and both come
        // before loading Splash.
        World.Reset();
        Scenes.Register();
        World.LoadScene("Splash");
    }

    /// <summary>Runs one command; what it shows is returned.</summary>
    public static string Run(string line)
    {
        // At most four parts, so the last keeps its spaces: "send Box Say hello there" gives send,
        // Box, Say, "hello there".
        string[] w = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
        // Blank lines and lines starting with # produce no output.
        if (w.Length == 0 || w[0].StartsWith("#")) return null;
        // Played flags are cleared before every acting command, so show reports only sounds from
        // the latest action.
        if (w[0] != "show" && w[0] != "dump")
            foreach (GameObject g in World.AllObjects) foreach (AudioSource a in g.GetComponents<AudioSource>()) a.played = false;
        switch (w[0])
        {
            case "wait":
                // World.Run advances the time itself, so wait skips the single step at the end.
                World.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                return null;
            case "send":
                Send(Named(w[1]), w[2], w.Length > 3 ? w[3] : null);
                break;
            case "drag":
                // The line is split again because the four-part split would join the coordinates:
                // "drag - 10 20 30 40" goes from (10,20) to (30,40), and "-" means no target
                // object.
                float[] p = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries).Skip(2).Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                Drag(w[1] == "-" ? null : Named(w[1]), new Vector2(p[0], p[1]), new Vector2(p[2], p[3]));
                return null;
            case "trigger":
                // A throwaway object named and tagged with the second word gives OnTriggerEnter
                // its collider, then is destroyed.
                GameObject other = new GameObject(w[2]);
                other.tag = w[2];
                Named(w[1]).SendMessage("OnTriggerEnter", other.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
                UnityEngine.Object.Destroy(other);
                break;
            case "key":
                // Key names ignore case, so "key escape" presses KeyCode.Escape.
                Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                break;
            case "type":
                // Everything after "type " is kept, spaces included; a bare "type" throws
                // ArgumentOutOfRangeException, which Main prints.
                Input.inputString = line.Trim().Substring(5);
                if (TouchScreenKeyboard.Current != null) TouchScreenKeyboard.Current.text += Input.inputString;
                break;
            case "show":
                return Show(Named(w[1]));
            case "dump":
                return string.Join("\n", World.AllObjects.Where(g => g.activeInHierarchy && Text(g) != null).Select(g => g.name + ": " + Text(g)));
            case "quit":
                Application.Quit();
                return null;
            default:
                return "unknown command: " + w[0];
        }
        // send, trigger, key and type each end with exactly one frame.
        World.Step();
        return null;
    }

    /// <summary>The object of that name, active ones first; clones share their prefab's name, so NAME#N is the Nth of them (from 0).</summary>
    static GameObject Named(string name)
    {
        // With #N the Nth active object of that name is taken (TutorialItem#2 is the third), or
        // none if out of range; without it, the first active one wins, else the first inactive
        // one.
        string[] p = name.Split('#');
        GameObject found = p.Length > 1 ? World.AllObjects.Where(g => g.name == p[0] && g.activeInHierarchy).ElementAtOrDefault(int.Parse(p[1]))
            : World.AllObjects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? World.AllObjects.FirstOrDefault(g => g.name == name);
        if (found == null) throw new ArgumentException("no object named " + name);
        return found;
    }

    /// <summary>
    /// One finger from one screen point to another over ten frames: the mouse moves with it, the object it
    /// lands on (if any) gets OnMouseDown, OnMouseDrag each frame and OnMouseUp, and the touch goes to FingerGestures.
    /// </summary>
    static void Drag(GameObject target, Vector2 from, Vector2 to)
    {
        // FingerGestures receives the whole gesture at once, while the mouse path is played frame
        // by frame.
        FingerGestures.Drag(from, to);
        Input.mousePosition = from;
        Mouse(target, "OnMouseDown");
        // The position is set after each step, so OnMouseDrag at i=5 sees the halfway point; with
        // the closing steps the drag takes twelve frames.
        for (int i = 1; i <= 10; i++)
        {
            World.Step();
            Input.mousePosition = from + (to - from) * (i / 10f);
            Mouse(target, "OnMouseDrag");
        }
        World.Step();
        Mouse(target, "OnMouseUp");
        World.Step();
    }

    static void Mouse(GameObject target, string message)
    {
        if (target != null) target.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>What a tapped button does: a message by method name, its argument read as the method's parameter type.</summary>
    static void Send(GameObject target, string method, string arg)
    {
        // With no argument the message is sent without a value.
        if (arg == null) { target.SendMessage(method); return; }
        Type type = typeof(string);
        // A string overload on any component is preferred, then the first one-parameter method of
        // that name; the first component that has one decides, and string is the default.
        foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(string) }, null)
                ?? b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1);
            if (m != null) { type = m.GetParameters()[0].ParameterType; break; }
        }
        object value;
        // Component and GameObject arguments are object names, enums are parsed by name, and
        // anything else is converted with the invariant culture, so "0.5" becomes a float 0.5.
        if (typeof(Component).IsAssignableFrom(type)) value = Named(arg).GetComponent(type);
        else if (type == typeof(GameObject)) value = Named(arg);
        else if (type.IsEnum) value = Enum.Parse(type, arg);
        else value = Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
        target.SendMessage(method, value);
    }

    static string Text(GameObject g)
    {
        TextMeshPro tm = g.GetComponent<TextMeshPro>();
        // TextMeshPro counts only when enabled, non-transparent and non-empty, while TextMesh only
        // needs text; newlines are escaped so each dump entry stays on one line.
        if (tm != null && tm.enabled && tm.color.a > 0 && !string.IsNullOrEmpty(tm.text)) return tm.text.Replace("\n", "\\n");
        TextMesh t = g.GetComponent<TextMesh>();
        if (t != null && !string.IsNullOrEmpty(t.text)) return t.text.Replace("\n", "\\n");
        return null;
    }

    static string Show(GameObject g)
    {
        TextMeshPro tm = g.GetComponent<TextMeshPro>();
        tk2dBaseSprite sprite = g.GetComponent<tk2dBaseSprite>();
        SpriteRenderer sr = g.GetComponent<SpriteRenderer>();
        // Colour comes from TextMeshPro, then a tk2d sprite, then a SpriteRenderer; with none of
        // these it prints empty.
        Color? color = tm != null ? tm.color : sprite != null ? sprite.color : sr != null ? sr.color : (Color?)null;
        string shown = string.Format("{0} active={1} text={2} color={3} position={4}", g.name, g.activeInHierarchy, Text(g) ?? "", color, g.transform.position);
        Animation anim = g.GetComponent<Animation>();
        if (anim != null) shown += " clip=" + anim.current;
        AudioSource audio = g.GetComponent<AudioSource>();
        if (audio != null) shown += string.Format(" clip={0} played={1}", audio.clip, audio.played);
        Camera cam = g.GetComponent<Camera>();
        if (cam != null) shown += string.Format(" rect=({0:F2}, {1:F2}, {2:F2}, {3:F2})", cam.rect.x, cam.rect.y, cam.rect.width, cam.rect.height);
        TBOrbit orbit = g.GetComponent<TBOrbit>();
        if (orbit != null) shown += string.Format(" yaw={0:F2}", orbit.idealYaw);
        // Disabled Behaviours are listed by type name, and the off field is left out when there
        // are none.
        string off = string.Join(",", g.GetComponents<Behaviour>().Where(b => !b.enabled).Select(b => b.GetType().Name));
        return off.Length > 0 ? shown + " off=" + off : shown;
    }
}
