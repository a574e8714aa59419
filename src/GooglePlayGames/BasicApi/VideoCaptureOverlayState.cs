using Com.Google.Android.Gms.Games.Video;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// The state of the video capture overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// The overlay state is currently unknown to us.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// The video overlay is currently shown.
        /// </summary>
        Shown = 1,

        /// <summary>
        /// Capture has started and the overlay is no longer being shown.
        /// </summary>
        Started = 2,

        /// <summary>
        /// Capture has stopped.
        /// </summary>
        Stopped = 3,

        /// <summary>
        /// The overlay is being dismissed.
        /// </summary>
        Dismissed = 4
    }
}
