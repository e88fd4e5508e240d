using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Test helper: each test starts the example host as a fresh launch (static state as at process
/// start, a new settings file), then plays it with the commands a player types.
/// </summary>
public static class Play
{
    public static readonly List<string> Log = new List<string>();
    public static string Prefs;

    /// <summary>A fresh install, with these settings already saved.</summary>
    public static void Fresh(params (string key, object value)[] prefs)
    {
        Prefs = Path.Combine(Path.GetTempPath(), "train-test-" + Guid.NewGuid().ToString("N") + ".prefs");
        PlayerPrefs.DeleteAll();
        foreach (var (key, value) in prefs) Save(key, value);
        PlayerPrefs.Path = Prefs;
        PlayerPrefs.Save();
        Relaunch();
    }

    public static void Save(string key, object value)
    {
        if (value is int i) PlayerPrefs.SetInt(key, i);
        else if (value is float f) PlayerPrefs.SetFloat(key, f);
        else PlayerPrefs.SetString(key, (string)value);
    }

    /// <summary>Quits (saving the settings) if running, then starts again as a new process would.</summary>
    public static void Relaunch()
    {
        if (Engine.LoadedScene != "" && !Engine.QuitRequested) Application.Quit();
        // Static fields as a new process has them: zeroed, then set by each class's initializers.
        foreach (Type t in typeof(GameManager).Assembly.GetTypes())
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            t.TypeInitializer?.Invoke(null, null);
        }
        Log.Clear();
        Host.Launch(Prefs);
        Engine.Output = s => Log.Add(s);
    }

    public static void Do(params string[] commands)
    {
        foreach (string c in commands) Assert.True(Host.Run(c), c + ": " + string.Join(" | ", Log.TakeLast(3)));
    }

    public static int Int(string key) { return PlayerPrefs.GetInt(key); }
    public static float Float(string key) { return PlayerPrefs.GetFloat(key); }

    public static GameObject Obj(string name)
    {
        return Engine.Objects.LastOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public static bool Shown(string name) { return Obj(name) != null; }

    public static string Label(string name)
    {
        Text t = Engine.Objects.Where(o => o.name == name && o.activeInHierarchy).Select(o => o.GetComponent<Text>()).LastOrDefault(x => x != null);
        Assert.True(t != null, "no label " + name);
        return t.text;
    }

    public static bool Interactable(string name) { return Obj(name).GetComponent<Button>().interactable; }

    public static Transform Train { get { return GameObject.Find("Train").transform; } }

    /// <summary>Opens the route-select panel once (the inventory seeds the trains and coins) and leaves for level n.</summary>
    public static void ToLevel(int level, params (string key, object value)[] prefs)
    {
        Do("tap PlayBtn");
        Save("First_Tutorial", 100);
        foreach (string t in new[] { "BREAK", "TOUCH_SC", "TURN", "TURN_NOTIFY", "Signal", "ACCU_BONUS", "Rain_BONUS", "Signal_Notify" })
            Save("First_Tutorial_" + t, 100);
        Save("CURRENT_SELECTED_LEVEL", level);
        foreach (var (key, value) in prefs) Save(key, value);
        GameManager.levelNo = level;
        Engine.LoadScene("level" + level);
    }

    /// <summary>Runs frames until the condition holds, with the slider at the given speed, taking any turn when its window is open.</summary>
    public static void DriveUntil(Func<bool> done, float speed = -1, float maxSeconds = 120)
    {
        if (speed >= 0) Do("slide speedSlider " + speed);
        for (int i = 0; i < maxSeconds * Host.FramesPerSecond && !done(); i++)
        {
            if (GeneralFunctions.instance != null && (GeneralFunctions.instance.isFirstLeft || GeneralFunctions.instance.isFirstRight))
                Do(GeneralFunctions.instance.isFirstLeft ? "tap LBtn" : "tap RBtn");
            Engine.Frame();
        }
        Assert.True(done(), "not reached; train at " + Train.position + ", speed " + GameManager.speed + ", " + string.Join(" | ", Log.TakeLast(3)));
    }

    /// <summary>Waits for the green light, then drives to z and stops there.</summary>
    public static void DriveAndStopAt(float z, float speed = 80)
    {
        DriveUntil(() => GameManager.msgDisplay == "You can drive now");
        DriveUntil(() => Train.position.z >= z, speed);
        DriveUntil(() => GameManager.speed == 0, 0);
    }
}
