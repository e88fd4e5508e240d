// Stand-in for EasyMobile, the ads and game-services plug-in: no ad network or game service is
// reached. Ads print that they were shown; game services print that no one is signed in.
using UnityEngine;

namespace EasyMobile
{
    public static class AdManager
    {
        public static void ShowInterstitialAd() { Engine.Output("[ad] interstitial ad shown"); }
        /// <summary>Raised once a rewarded ad's video has played through.</summary>
        public static event System.Action RewardedAdCompleted;
        /// <summary>The video plays through at once, and RewardedAdCompleted is raised.</summary>
        public static void ShowRewardedAd()
        {
            Engine.Output("[ad] rewarded ad shown");
            RewardedAdCompleted?.Invoke();
        }
    }

    public static class GameServiceManager
    {
        public static void ShowLeaderboardUI() { Engine.Output("[game services] no game service is signed in: leaderboard not shown"); }
        public static void ShowAchievementsUI() { Engine.Output("[game services] no game service is signed in: achievements not shown"); }
    }
}
