using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Represents the starting position of the leaderboard. Default
    /// is TopScores. PlayerCentered only works if a player is signed
    /// in.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// The UI should be focused on the top scores for the leaderboard.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// The UI should be focused on a position on the leaderboard that centers
        /// on the current player. If the player is not present on the leaderboard,
        /// it will focus on the top scores instead.
        /// </summary>
        PlayerCentered = 2
    };
}
