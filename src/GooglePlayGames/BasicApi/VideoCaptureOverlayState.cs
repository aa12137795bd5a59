using GooglePlayGames.OurUtils;
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// @brief Video capture overlay state
    /// State of the video capturing overlay.
    /// </summary>
    public enum VideoCaptureOverlayState
    {
        /// <summary>
        /// Unknown state.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// The capture overlay was shown but capture has not started.
        /// </summary>
        Shown = 1,
        /// <summary>
        /// Video capture was started.
        /// </summary>
        Started = 2,
        /// <summary>
        /// Video capture was stopped.
        /// </summary>
        Stopped = 3,
        /// <summary>
        /// The capture overlay was dismissed.
        /// </summary>
        Dismissed = 4,
    }
}
