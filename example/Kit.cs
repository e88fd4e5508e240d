// Scene-building helpers of the example host: what a scene file holds in the engine (objects, UI,
// inspector values, button wiring), made in code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>A pointer's down and up on an object (the brake, the camera orbit), as an EventTrigger would call.</summary>
public class PointerEvents : Component
{
    public Action down, up;
}

public static class Kit
{
    /// <summary>Objects of the scene being built, by name: fields of the same name point at the same object.</summary>
    static readonly Dictionary<string, GameObject> named = new Dictionary<string, GameObject>();

    public static void NewScene() { named.Clear(); }

    public static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        if (!active) go.SetActive(false);
        named[name] = go;
        return go;
    }

    public static GameObject Obj(string name, Transform parent, Vector3 position)
    {
        GameObject go = Obj(name, parent);
        go.transform.position = position;
        return go;
    }

    public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    public static Text Label(string name, Transform parent, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }

    public static Button Btn(string name, Transform parent, params Action[] onClick)
    {
        GameObject go = Obj(name, parent);
        go.AddComponent<Image>();
        Button b = go.AddComponent<Button>();
        foreach (Action a in onClick) b.onClick.AddListener(a);
        return b;
    }

    /// <summary>A button that closes its panel, as most dialogs' close buttons do.</summary>
    public static Button Close(string name, GameObject panel, params Action[] also)
    {
        return Btn(name, panel.transform, also.Concat(new Action[] { () => panel.SetActive(false) }).ToArray());
    }

    public static GameObject[] Objs(string prefix, int n, Transform parent, bool active = false)
    {
        return Enumerable.Range(0, n).Select(i => Obj(prefix + i, parent, active)).ToArray();
    }

    public static T[] Many<T>(string prefix, int n, Transform parent) where T : Component, new()
    {
        return Enumerable.Range(0, n).Select(i => Add<T>(prefix + i, parent)).ToArray();
    }

    public static Text[] Labels(string prefix, int n, Transform parent)
    {
        return Many<Text>(prefix, n, parent);
    }

    public static Sprite[] Sprites(string prefix, int n) { return Enumerable.Range(0, n).Select(i => new Sprite(prefix + i)).ToArray(); }
    public static Texture[] Textures(string prefix, int n) { return Enumerable.Range(0, n).Select(i => new Texture(prefix + i)).ToArray(); }
    public static Material[] Materials(string prefix, int n) { return Enumerable.Range(0, n).Select(i => new Material(prefix + i)).ToArray(); }

    public static Renderer Renderer(GameObject go, int materials)
    {
        Renderer r = go.AddComponent<Renderer>();
        r.materials = Materials(go.name + "_mat", materials);
        return r;
    }

    public static Collider Box(GameObject go, Vector3 size, bool trigger)
    {
        Collider c = go.AddComponent<BoxCollider>();
        c.size = size;
        c.isTrigger = trigger;
        return c;
    }

    /// <summary>
    /// Gives each still-empty single field a plain object of the same name: an existing object of
    /// the scene with that name, or a new one (GameObject fields get an inactive panel; assets a
    /// blank placeholder). Arrays are set by the scene itself.
    /// </summary>
    public static T Fill<T>(T c, Transform parent) where T : Component
    {
        foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
            if (f.GetValue(c) != null || f.FieldType.IsArray) continue;
            Type t = f.FieldType;
            object value = null;
            if (t == typeof(GameObject))
                value = named.TryGetValue(f.Name, out GameObject go) ? go : Obj(f.Name, parent, false);
            else if (typeof(Component).IsAssignableFrom(t))
            {
                GameObject host = named.TryGetValue(f.Name, out GameObject existing) ? existing : Obj(f.Name, parent);
                value = host.GetComponent(t.Name) ?? typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(host, null);
            }
            else if (t == typeof(Sprite)) value = new Sprite(f.Name);
            else if (t == typeof(Texture)) value = new Texture(f.Name);
            else if (t == typeof(AudioClip)) value = new AudioClip { name = f.Name };
            else if (t == typeof(Material)) value = new Material(f.Name);
            if (value != null) f.SetValue(c, value);
        }
        return c;
    }

    /// <summary>What both kinds of scene give GeneralFunctions: its sprites, the rate dialog and the exit panel's buttons.</summary>
    public static void Dress(GeneralFunctions gf, Transform canvas, GameObject rate, GameObject exit)
    {
        gf.detailsTxt = Labels("detailsTxt", 1, canvas);
        gf.changeSoundButtons = Sprites("sound_button_", 4);
        gf.levelCompleteStar = Sprites("star_", 4);
        gf.loadingSprite = Sprites("loading_", 4);
        gf.lightOnOff = Sprites("light_", 2);
        gf._ratedialog = rate;
        Btn("ExitYes", exit.transform, () => gf.gameExit(true));
        Btn("ExitNo", exit.transform, () => gf.gameExit(false));
        Btn("rateUsBtn", rate.transform, () => gf.buttonClicked("rateUsBtn"), () => rate.SetActive(false));
        Close("Rate_Later", rate);
    }

    public static GameObject Named(string name) { return named.TryGetValue(name, out GameObject go) ? go : null; }
}
