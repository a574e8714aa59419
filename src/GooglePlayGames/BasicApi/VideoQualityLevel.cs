using Com.Google.Android.Gms.Common.Images;
using GooglePlayGames.OurUtils;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// All of the valid quality levels for Video capture. This corresponds to the native android
    /// enum Video.VideoQualityLevels found in
    /// com/google/android/gms/games/Videos.java
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// The quality level is currently unknown.
        /// </summary>
        Unknown = -1,

        /// <summary>
        /// Standard definition - 360p
        /// </summary>
        SD = 0,

        /// <summary>
        /// High definition - 720p.This may have compatibility issues on low - end devices.
        /// </summary>
        HD = 1,

        /// <summary>
        /// Ultra high definition - 1080p.This may have compatibility issues on most devices.
        /// </summary>
        XHD = 2,

        /// <summary>
        /// FullHD. This may have compatibility issues on most devices. Only for use in virtual hangouts.
        /// </summary>
        FullHD = 3
    }
}
