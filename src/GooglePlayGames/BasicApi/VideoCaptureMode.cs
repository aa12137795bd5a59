using GooglePlayGames.OurUtils;
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Video capture mode.
    /// </summary>
    public enum VideoCaptureMode
    {
        /// <summary>
        /// Unknown capture mode.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// Video written to a file on disk.
        /// </summary>
        File = 0,
        /// <summary>
        /// Video streamed to "YouTube style" backend.
        /// </summary>
        Stream = 1,
    }
}
