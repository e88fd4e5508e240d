// Stand-in for the Unity namespaces that the game only names: UnityEngine.SceneManagement, and the
// IScore of UnityEngine.SocialPlatforms (game services are not rebuilt here).

namespace UnityEngine.SceneManagement
{
    /// <summary>Only the namespace is named by the scripts.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.SocialPlatforms
{
    public interface IScore { }
}
