using GooglePlayGames.OurUtils;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Unknown is -1, so an unassigned field holds 0 and reads as File, not Unknown.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// The capture mode is currently unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// A video is currently being captured to a file. Call CaptureInProgress to stop.
        /// </summary>
        File = 0,

        /// <summary>
        /// A video is currently being streamed. Open a multiplayer room.
        /// </summary>
        Stream = 1
    };
}
