/*
 * Leaderboard time windows, numbered from 1: Daily, Weekly and AllTime.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardTimeSpan
    {
        Daily = 1,
        Weekly = 2,
        AllTime = 3
    };
}
