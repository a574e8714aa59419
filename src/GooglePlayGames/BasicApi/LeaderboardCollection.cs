/*
 * Which leaderboard collection to use: Public is 1 and Social is 2.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    public enum LeaderboardCollection
    {
        Public = 1,
        Social = 2
    };
}
