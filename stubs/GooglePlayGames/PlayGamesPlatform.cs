// Stand-in for the Google Play Games plugin's platform (PlayGamesPlatform, its client configuration
// and events client). Signing in always succeeds; the platform keeps the best score per
// leaderboard, achievement progress and steps, event counts and the screens shown.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Events;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        /// <summary>
        /// This stays null until InitializeInstance runs, unlike the plugin, whose getter makes a
        /// default instance on first use.
        /// </summary>
        public static PlayGamesPlatform Instance { get; private set; }

        public readonly Dictionary<string, long> Scores = new Dictionary<string, long>();
        public readonly Dictionary<string, double> Achievements = new Dictionary<string, double>();
        public readonly Dictionary<string, int> Steps = new Dictionary<string, int>();
        public readonly Dictionary<string, uint> EventCounts = new Dictionary<string, uint>();
        public readonly List<string> Screens = new List<string>();
        readonly User user = new User();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) => Instance = new PlayGamesPlatform();

        /// <summary>Makes Play Games the platform behind Social.</summary>
        public static PlayGamesPlatform Activate()
        {
            Social.Active = Instance;
            return Instance;
        }

        public ILocalUser localUser => user;
        public IEventsClient Events => new EventsClient { counts = EventCounts };

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!Scores.TryGetValue(board, out var best) || score > best) Scores[board] = score;
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Achievements.TryGetValue(achievementID, out var now);
            Achievements[achievementID] = Math.Max(now, progress);
            callback(true);
        }

        public void IncrementAchievement(string achID, int steps, Action<bool> callback)
        {
            Steps.TryGetValue(achID, out var now);
            Steps[achID] = now + steps;
            callback(true);
        }

        public void ShowAchievementsUI() => Screens.Add("achievements");
        public void ShowLeaderboardUI() => Screens.Add("leaderboards");
        public void ShowLeaderboardUI(string leaderboardId) => Screens.Add("leaderboard " + leaderboardId);

        class User : ILocalUser
        {
            public bool authenticated { get; private set; }

            /// <summary>
            /// Sign-in never fails here and needs no account, unlike the plugin, where it can fail
            /// and call back false.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                authenticated = true;
                callback(true);
            }
        }

        class EventsClient : IEventsClient
        {
            public Dictionary<string, uint> counts;

            public void IncrementEvent(string eventId, uint stepsToIncrement)
            {
                counts.TryGetValue(eventId, out var now);
                counts[eventId] = now + stepsToIncrement;
            }

            /// <summary>
            /// Both fetches throw here, where the plugin queries the events service and calls back
            /// with the result.
            /// </summary>
            public void FetchAllEvents(DataSource source, Action<ResponseStatus, List<IEvent>> callback) => throw new NotSupportedException();
            public void FetchEvent(DataSource source, string eventId, Action<ResponseStatus, IEvent> callback) => throw new NotSupportedException();
        }
    }
}
