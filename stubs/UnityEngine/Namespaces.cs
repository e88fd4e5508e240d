// Stand-in for the Unity namespaces that the game only names: UnityEngine.SceneManagement, and the
// IScore of UnityEngine.SocialPlatforms (game services are not rebuilt here).
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) { Application.LoadLevel(sceneName); }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IScore
    {
        string leaderboardID { get; }
        long value { get; }
        DateTime date { get; }
    }
}
