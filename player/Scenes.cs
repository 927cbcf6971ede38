using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// The two scenes, built in code as the editor would have saved them: Splash, then Main. Main is
/// built in parts (one file each); every component of the project is created and wired by name,
/// and Fill gives the remaining engine-typed fields fresh placeholders.
/// </summary>
public static partial class Scenes
{
    public static void Register()
    {
        World.RegisterScene("Splash", () => Add<PlatformAtlasSwitch>("PlatformAtlasSwitch"));
        World.RegisterScene("Main", BuildMain);
    }

    static void BuildMain()
    {
        // Objects wake in the order they are made: the singletons that others read in Awake come first.
        Services();
        Core();
        Timeline();
        Lessons();
        Songs();
        Library();
        Windows();
        language.localeHelpers = locales.ToArray();
        foreach (GameObject g in World.AllObjects)
            foreach (MonoBehaviour b in g.GetComponents<MonoBehaviour>())
                if (b.GetType().Assembly == typeof(MenuManager).Assembly) Fill(b);
    }

    public static GameObject Obj(string name, Component parent = null, bool active = true)
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.SetParent(parent.transform, false);
        if (!active) g.SetActive(false);
        return g;
    }

    public static T Add<T>(string name, Component parent = null, bool active = true) where T : Component
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    /// <summary>An object tree kept outside the scene, for Instantiate.</summary>
    public static GameObject Prefab(string name)
    {
        GameObject g = Obj(name);
        World.KeepAsPrefab(g);
        return g;
    }

    /// <summary>count objects named name0, name1, … under parent, each with a T.</summary>
    public static T[] Many<T>(string name, int count, Component parent, Action<T, int> init = null) where T : Component
    {
        T[] all = new T[count];
        for (int i = 0; i < count; i++)
        {
            all[i] = Add<T>(name + i, parent);
            if (init != null) init(all[i], i);
        }
        return all;
    }

    public static TextMeshPro Label(string name, Component parent, string text = "")
    {
        TextMeshPro t = Add<TextMeshPro>(name, parent);
        t.text = text;
        return t;
    }

    static readonly Dictionary<Type, Type> concrete = new Dictionary<Type, Type>
    {
        { typeof(Collider), typeof(BoxCollider) }, { typeof(Renderer), typeof(MeshRenderer) }, { typeof(tk2dBaseSprite), typeof(tk2dSprite) },
    };

    /// <summary>
    /// What the editor gives a serialized field that the scene leaves empty: "" for strings, empty
    /// arrays and lists, new plain objects; engine and plug-in components get a fresh placeholder
    /// child named Owner.Field. Fields of the project's own types stay as the scene wired them.
    /// </summary>
    static void Fill(MonoBehaviour owner)
    {
        for (Type t = owner.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                Type ft = f.FieldType;
                if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) || f.GetValue(owner) != null) continue;
                if (ft == typeof(string)) f.SetValue(owner, string.Empty);
                else if (ft.IsArray) f.SetValue(owner, Array.CreateInstance(ft.GetElementType(), 0));
                else if (typeof(IList).IsAssignableFrom(ft) || ft == typeof(AnimationCurve) || ft == typeof(UnityEvent)) f.SetValue(owner, Activator.CreateInstance(ft));
                else if (ft == typeof(GameObject)) f.SetValue(owner, Obj(owner.name + "." + f.Name, owner));
                else if (ft == typeof(Transform)) f.SetValue(owner, Obj(owner.name + "." + f.Name, owner).transform);
                else if (typeof(Component).IsAssignableFrom(ft) && ft.Assembly == typeof(GameObject).Assembly && ft != typeof(MonoBehaviour))
                    f.SetValue(owner, Obj(owner.name + "." + f.Name, owner).AddComponent(concrete.ContainsKey(ft) ? concrete[ft] : ft));
                else if (ft == typeof(AudioClip)) f.SetValue(owner, new AudioClip { name = f.Name });
            }
    }

    /// <summary>The chord table of Engine.akorlar: name|AkorNota|NotaAcc|Tsayi|frets from the low string|fingers of the fretted strings.</summary>
    static Chords[] ChordTable()
    {
        List<Chords> all = new List<Chords>();
        foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ChordTable.txt")))
        {
            string[] p = line.Split('|');
            Chords c = new Chords { animName = p[0], Tsayi = int.Parse(p[3]) };
            c.noteopt = new NoteOpt { AkorNota = p[1], NotaAcc = p[2] };
            c.noteChart = new NoteChart { frets = new List<string>(), fingers = new List<int>() };
            if (p[4].Length > 0) c.noteChart.frets.AddRange(p[4].Split(','));
            if (p[5].Length > 0) foreach (string f in p[5].Split(',')) c.noteChart.fingers.Add(int.Parse(f));
            c.Ses1 = new AudioClip { name = p[0] + "1" }; c.Ses2 = new AudioClip { name = p[0] + "2" }; c.Ses3 = new AudioClip { name = p[0] + "3" };
            c.Ses4 = new AudioClip { name = p[0] + "4" }; c.Ses5 = new AudioClip { name = p[0] + "5" }; c.Ses6 = new AudioClip { name = p[0] + "6" };
            all.Add(c);
        }
        return all.ToArray();
    }
}
