// Stand-ins for the services: the Appodeal ads SDK (AppodealAds.Unity.*), Google Play Games
// (GooglePlayGames) and Unity's social API (UnityEngine.Social). No ad is ever loaded or shown;
// the player is never signed in, and progress reports are answered with false.
using System;
using System.Collections.Generic;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int NONE = 0, INTERSTITIAL = 3, BANNER = 4, BANNER_BOTTOM = 8, BANNER_TOP = 16, REWARDED_VIDEO = 128, NON_SKIPPABLE_VIDEO = 256;
        /// <summary>Every show request, newest last (none is ever shown).</summary>
        public static readonly List<int> ShowRequests = new List<int>();
        public static void initialize(string appKey, int adTypes) { }
        public static void initialize(string appKey, int adTypes, bool hasConsent) { }
        public static bool isLoaded(int adTypes) => false;
        public static bool canShow(int adTypes) => false;
        public static bool canShow(int adTypes, string placement) => false;
        public static bool show(int adTypes) { ShowRequests.Add(adTypes); return false; }
        public static bool show(int adTypes, string placement) => show(adTypes);
        public static void hide(int adTypes) { }
        public static void setTesting(bool testing) { }
    }
}

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener { }
    public interface IRewardedVideoAdListener { }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public static bool DebugLogEnabled { get; set; }
        public static PlayGamesPlatform Activate() => Instance;
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { bool authenticated { get; } string userName { get; } void Authenticate(Action<bool> callback); }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : SocialPlatforms.ILocalUser
        {
            public bool authenticated => false;
            public string userName => "";
            public void Authenticate(Action<bool> callback) => callback?.Invoke(false);
        }
        public static SocialPlatforms.ILocalUser localUser { get; } = new LocalUser();
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback?.Invoke(false);
        public static void ReportScore(long score, string board, Action<bool> callback) => callback?.Invoke(false);
        public static void ShowAchievementsUI() { }
        public static void ShowLeaderboardUI() { }
    }
}
