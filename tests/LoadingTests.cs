/*
 * Checks where the Loading scene hands off to: each test starts a fresh launch, sets the level
 * through GameManager.levelNo, loads the Loading scene directly, then reads which scene follows
 * it.
 */
using UnityEngine;
using Xunit;
using static Play;

public class LoadingTests
{
    static string LoadFrom(int levelNo, params (string key, object value)[] prefs)
    {
        Fresh();
        Do("wait 0.1");
        // These settings are saved after the relaunch, unlike arguments passed to Fresh, which are
        // saved before it.
        foreach (var (key, value) in prefs) Save(key, value);
        GameManager.levelNo = levelNo;
        Application.LoadLevel("Loading");
        Do("wait 0.1");
        // Confirms the scene is still Loading 0.1 seconds in, so the scene returned after 3 more
        // seconds is a real hand-off.
        Assert.Equal("Loading", Engine.LoadedScene);
        Do("wait 3");
        return Engine.LoadedScene;
    }

    [Fact]
    public void L1_LoadingCountsTo99ThenStartsTheChosenLevel()
    {
        Fresh();
        Do("wait 0.1");
        GameManager.levelNo = 3;
        Application.LoadLevel("Loading");
        Do("wait 1");
        Assert.Equal("Loading", Engine.LoadedScene);
        Assert.NotEqual("", Label("Tips_TXT"));
        Assert.Equal("signal_2", Obj("Signal_Raw").GetComponent<UnityEngine.UI.RawImage>().texture.name);
        for (int i = 0; i < 200 && Engine.LoadedScene == "Loading"; i++)
        {
            Engine.Frame();
            // On each frame still in Loading, the first space-separated word of the count label
            // must parse as a number no greater than 99.
            if (Engine.LoadedScene == "Loading") Assert.True(float.Parse(Label("Count_TXT").Split(' ')[0]) <= 99);
        }
        Assert.Equal("level3", Engine.LoadedScene);
        Assert.Empty(Engine.Errors);
    }

    [Fact]
    public void L1_NextAndHomeGoBackHome()
    {
        Assert.Equal("HomeScene", LoadFrom(2, ("NEXT_LVL_CLICK", 1)));
        // The flag is expected back at 0 once the Loading scene has acted on it.
        Assert.Equal(0, Int("NEXT_LVL_CLICK"));
        Assert.Equal("HomeScene", LoadFrom(2, ("HOME_BTN_CLICK", 1)));
        Assert.Equal(0, Int("HOME_BTN_CLICK"));
        // With no flags set, loading goes on to the chosen level.
        Assert.Equal("level11", LoadFrom(11));
    }
}
