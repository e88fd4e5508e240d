// "Loading": the loading screen between the home screen and the levels.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the loading screen: a camera, a canvas, and a Loading_Script given its fill bar, count
/// and tips labels, and a signal image with four textures.
/// </summary>
public static class LoadingScene
{
    public static void Build()
    {
        Kit.NewScene();
        Kit.Add<Camera>("Main Camera");
        Transform canvas = Kit.Obj("Canvas").transform;
        Loading_Script loading = Kit.Obj("Loading_Script", canvas).AddComponent<Loading_Script>();
        loading.Fill_Bar = Kit.Add<Image>("Fill_Bar", canvas);
        loading.Count_TXT = Kit.Label("Count_TXT", canvas);
        loading.Tips_TXT = Kit.Label("Tips_TXT", canvas);
        loading.Signal_Raw = Kit.Add<RawImage>("Signal_Raw", canvas);
        loading.Signal_Img = Kit.Textures("signal_", 4);
    }
}
