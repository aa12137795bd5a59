namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard score "window start". For example, TopScores will cause
    /// loadScores to start from the highest scores in the leaderboard, whereas PlayerCentered
    /// will cause loadScores to include the player's score near the center of the
    /// results list.
    /// </summary>
    public enum LeaderboardStart
    {
        /// <summary>
        /// The scores window will start at the top of the leaderboard.
        /// </summary>
        TopScores = 1,

        /// <summary>
        /// The scores window will include the player's score near the center.
        /// </summary>
        PlayerCentered = 2
    }
}
