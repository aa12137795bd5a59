namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Time span to determine which scores are included in a leaderboard query.
    /// </summary>
    public enum LeaderboardTimeSpan
    {
        /// <summary>
        /// Daily leaderboard. Includes scores posted in the last ~24 hours.
        /// </summary>
        Daily = 1,

        /// <summary>
        /// Weekly leaderboard. Includes scores posted in the last ~7 days.
        /// </summary>
        Weekly = 2,

        /// <summary>
        /// All time leaderboard. Includes scores posted for the life of the leaderboard.
        /// </summary>
        AllTime = 3
    }
}
