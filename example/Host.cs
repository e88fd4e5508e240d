// The example host: it does the engine's part for the game's scripts. It registers the scenes that
// the code loads, runs frames at 50 a second, and turns a player's typed commands into taps,
// holds, slides, drags and key presses.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
    public const int FramesPerSecond = 50;

    /// <summary>Registers the scenes, reads the settings file and opens the first scene.</summary>
    public static void Launch(string prefsPath)
    {
        Engine.Reset();
        Engine.FrameTime = 1f / FramesPerSecond;
        Engine.RegisterScene("HomeScene", HomeScene.Build);
        Engine.RegisterScene("Loading", LoadingScene.Build);
        for (int i = 0; i < 12; i++)
        {
            int level = i;
            Engine.RegisterScene("level" + i, () => LevelScene.Build(level));
        }
        PlayerPrefs.Path = prefsPath;
        PlayerPrefs.Load();
        Engine.LoadScene("HomeScene");
    }

    public static void Wait(float seconds)
    {
        int frames = (int)Math.Round(seconds * FramesPerSecond);
        for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Frame();
    }

    static T Active<T>(string name)
    {
        return Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.GetComponent<T>()).LastOrDefault(c => c != null);
    }

    /// <summary>A touch on a button: its onClick runs only while it is active, enabled and interactable.</summary>
    public static bool Tap(string name)
    {
        Button b = Active<Button>(name);
        if (b == null) return Say("no button " + name + " on the screen");
        if (!b.enabled || !b.interactable) return Say(name + " is not interactable");
        b.onClick.Invoke();
        Engine.Frame();
        return true;
    }

    public static bool Hold(string name, bool down)
    {
        PointerEvents p = Active<PointerEvents>(name);
        if (p == null) return Say("nothing to hold named " + name);
        (down ? p.down : p.up)?.Invoke();
        Engine.Frame();
        return true;
    }

    public static bool Slide(string name, float value)
    {
        Slider s = Active<Slider>(name);
        if (s == null || !s.interactable) return Say("no slider " + name + " on the screen");
        s.value = value;
        Engine.Frame();
        return true;
    }

    /// <summary>A drag across the screen: the scene's camera look or orbit turns.</summary>
    public static bool Drag(float dx, float dy)
    {
        var orbit = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponentsInChildren<RCC_CameraOrbit>()).FirstOrDefault();
        var look = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponentsInChildren<TouchScreen_Control>()).FirstOrDefault();
        if (orbit == null && look == null) return Say("nothing to drag here");
        orbit?.PlayerRotation(dx, dy);
        look?.PlayerRotation(dx, dy);
        Engine.Frame();
        return true;
    }

    public static bool Key(string key)
    {
        if (!Enum.TryParse(key, out KeyCode code)) return Say("unknown key " + key);
        Input.Press(code);
        Engine.Frame();
        Input.Release(code);
        return true;
    }

    /// <summary>The screen as text: the scene, each active label and each active button.</summary>
    public static string Show()
    {
        StringBuilder sb = new StringBuilder("[" + Engine.LoadedScene + "]\n");
        foreach (GameObject o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            Text t = o.GetComponent<Text>();
            if (t != null && t.enabled && t.text != "") sb.Append("  " + o.name + ": " + t.text + "\n");
        }
        var buttons = Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<Button>() != null)
            .Select(o => o.GetComponent<Button>()).Select(b => b.enabled && b.interactable ? b.name : b.name + " (off)");
        sb.Append("  buttons: " + string.Join(", ", buttons) + "\n");
        Slider slider = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<Slider>()).FirstOrDefault(s => s != null);
        if (slider != null) sb.Append("  slider " + slider.name + ": " + slider.value + " of " + slider.maxValue + "\n");
        return sb.ToString();
    }

    static bool Say(string message)
    {
        Engine.Output(message);
        return false;
    }

    /// <summary>Runs one typed command; false when it was not understood or found.</summary>
    public static bool Run(string line)
    {
        string[] p = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (p.Length == 0 || p[0].StartsWith("#")) return true;
        float Num(int i) { return float.Parse(p[i], CultureInfo.InvariantCulture); }
        try
        {
            switch (p[0])
            {
                case "tap": return Tap(p[1]);
                case "hold": return Hold(p[1], true);
                case "release": return Hold(p[1], false);
                case "slide": return Slide(p[1], Num(2));
                case "drag": return Drag(Num(1), Num(2));
                case "key": return Key(p[1]);
                case "wait": Wait(Num(1)); return true;
                case "show": Engine.Output(Show()); return true;
                case "quit": Application.Quit(); return true;
            }
        }
        catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
        {
            return Say("cannot read: " + line);
        }
        return Say("unknown command: " + line);
    }
}
