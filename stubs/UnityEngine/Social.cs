// Stand-in for Unity's social API (UnityEngine.Social and UnityEngine.SocialPlatforms): the calls
// go to the active platform, which Play Games' Activate sets. With none active nobody is signed in.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
        void ShowAchievementsUI();
        void ShowLeaderboardUI();
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active != null ? Active.localUser : Nobody.one;

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback) => Active?.ReportProgress(achievementID, progress, callback);
        public static void ShowAchievementsUI() => Active?.ShowAchievementsUI();
        public static void ShowLeaderboardUI() => Active?.ShowLeaderboardUI();

        class Nobody : ILocalUser
        {
            public static readonly Nobody one = new Nobody();
            public bool authenticated => false;
            public void Authenticate(Action<bool> callback) => callback(false);
        }
    }
}
