using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LoadingTests
{
    [Fact]
    public void LoadingScreenCountsTo99AndStartsTheSelectedLevel()
    {
        Engine.Reset();
        PlayerPrefs.DeleteAll();
        GameManager.levelNo = 3;
        Loading_Script loading = null;
        Engine.RegisterScene("Loading", () =>
        {
            GameObject go = new GameObject("Loading");
            loading = go.AddComponent<Loading_Script>();
            loading.Fill_Bar = go.AddComponent<Image>();
            loading.Count_TXT = new GameObject("Count_TXT").AddComponent<Text>();
            loading.Tips_TXT = new GameObject("Tips_TXT").AddComponent<Text>();
            loading.Signal_Raw = go.AddComponent<RawImage>();
            loading.Signal_Img = Enumerable.Range(0, 4).Select(i => new Texture("signal" + i)).ToArray();
        });
        Engine.RegisterScene("level3", () => new GameObject("Train"));
        Engine.LoadScene("Loading");

        for (int i = 0; i < 60; i++) Engine.Frame();
        Assert.Equal("Loading", Engine.LoadedScene);
        Assert.NotEqual("", loading.Tips_TXT.text);
        Assert.NotNull(loading.Signal_Raw.texture);

        for (int i = 0; i < 60 && Engine.LoadedScene == "Loading"; i++) Engine.Frame();
        Assert.Equal("99 %", loading.Count_TXT.text);
        Assert.Equal("level3", Engine.LoadedScene);
        Assert.Empty(Engine.Errors);
    }
}
