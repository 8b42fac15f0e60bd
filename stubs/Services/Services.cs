// Stand-ins for the services: the Appodeal ads SDK (AppodealAds.Unity.*), Google Play Games
// (GooglePlayGames) and Unity's social API (UnityEngine.Social). No ad is ever loaded or shown;
// the player is never signed in, and progress reports are answered with false.
using System;
using System.Collections.Generic;

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 3, REWARDED_VIDEO = 128, NON_SKIPPABLE_VIDEO = 256;
        /// <summary>Every show request, newest last (none is ever shown).</summary>
        public static readonly List<int> ShowRequests = new List<int>();
        public static bool canShow(int adTypes) => false;
        public static bool show(int adTypes) { ShowRequests.Add(adTypes); return false; }
    }
}

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener { }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform { }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser { bool authenticated { get; } }
}

namespace UnityEngine
{
    public static class Social
    {
        class LocalUser : SocialPlatforms.ILocalUser
        {
            public bool authenticated => false;
        }
        public static SocialPlatforms.ILocalUser localUser { get; } = new LocalUser();
        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => callback?.Invoke(false);
    }
}
