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
        TextReader input = args.Length > 0 ? File.OpenText(args[0]) : Console.In;
        string line;
        while (!World.QuitRequested && (line = input.ReadLine()) != null)
        {
            string output = Run(line);
            if (output != null) Console.WriteLine(output);
        }
        return 0;
    }

    /// <summary>A fresh world with the two scenes, Splash loaded.</summary>
    public static void Start()
    {
        World.Reset();
        Scenes.Register();
        World.LoadScene("Splash");
    }

    /// <summary>Runs one command; what it shows is returned.</summary>
    public static string Run(string line)
    {
        string[] w = line.Trim().Split(new[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0 || w[0].StartsWith("#")) return null;
        switch (w[0])
        {
            case "wait":
                World.Run(float.Parse(w[1], CultureInfo.InvariantCulture));
                return null;
            case "send":
                Send(Named(w[1]), w[2], w.Length > 3 ? w[3] : null);
                break;
            case "trigger":
                GameObject other = new GameObject(w[2]);
                other.tag = w[2];
                Named(w[1]).SendMessage("OnTriggerEnter", other.AddComponent<BoxCollider>(), SendMessageOptions.DontRequireReceiver);
                UnityEngine.Object.Destroy(other);
                break;
            case "key":
                Input.Press((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
                break;
            case "type":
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
        World.Step();
        return null;
    }

    /// <summary>The object of that name, active ones first; clones share their prefab's name, so NAME#N is the Nth of them (from 0).</summary>
    static GameObject Named(string name)
    {
        string[] p = name.Split('#');
        GameObject found = p.Length > 1 ? World.AllObjects.Where(g => g.name == p[0] && g.activeInHierarchy).ElementAtOrDefault(int.Parse(p[1]))
            : World.AllObjects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? World.AllObjects.FirstOrDefault(g => g.name == name);
        if (found == null) throw new ArgumentException("no object named " + name);
        return found;
    }

    /// <summary>What a tapped button does: a message by method name, its argument read as the method's parameter type.</summary>
    static void Send(GameObject target, string method, string arg)
    {
        if (arg == null) { target.SendMessage(method); return; }
        Type type = typeof(string);
        foreach (MonoBehaviour b in target.GetComponents<MonoBehaviour>())
        {
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[] { typeof(string) }, null)
                ?? b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == 1);
            if (m != null) { type = m.GetParameters()[0].ParameterType; break; }
        }
        object value;
        if (typeof(Component).IsAssignableFrom(type)) value = Named(arg).GetComponent(type);
        else if (type == typeof(GameObject)) value = Named(arg);
        else if (type.IsEnum) value = Enum.Parse(type, arg);
        else value = Convert.ChangeType(arg, type, CultureInfo.InvariantCulture);
        target.SendMessage(method, value);
    }

    static string Text(GameObject g)
    {
        TextMeshPro tm = g.GetComponent<TextMeshPro>();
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
        Color? color = tm != null ? tm.color : sprite != null ? sprite.color : sr != null ? sr.color : (Color?)null;
        return string.Format("{0} active={1} text={2} color={3} position={4}", g.name, g.activeInHierarchy, Text(g) ?? "", color, g.transform.position);
    }
}
