using GooglePlayGames.OurUtils;
namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Video quality level.
    /// </summary>
    public enum VideoQualityLevel
    {
        /// <summary>
        /// Unknown quality level.
        /// </summary>
        Unknown = -1,
        /// <summary>
        /// SD video.
        /// </summary>
        SD = 0,
        /// <summary>
        /// HD video.
        /// </summary>
        HD = 1,
        /// <summary>
        /// Extended HD video.
        /// </summary>
        XHD = 2,
        /// <summary>
        /// Full HD video.
        /// </summary>
        FullHD = 3
    }
}
