// Stand-in for the Unity namespaces that the game only names: UnityEngine.SceneManagement, and the
// IScore of UnityEngine.SocialPlatforms (game services are not rebuilt here).
using System;

namespace UnityEngine.SceneManagement
{
    /// <summary>Only the namespace is named by the scripts.</summary>
    public static class SceneManager { }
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
