using UnityEngine;

using GooglePlayGames.OurUtils;

namespace GooglePlayGames.BasicApi.Events
{
    /// <summary>
    /// No member has 0, so the enum's default value matches neither Hidden nor Revealed.
    /// </summary>
    public enum EventVisibility
    {
        /// <summary>
        /// The event metadata and secure data is hidden and won't be returned to the client.
        /// </summary>
        Hidden = 1,
        /// <summary>
        /// The event metadata and secure data is visible and can be returned to the client.
        /// </summary>
        Revealed = 2,
    }
}
