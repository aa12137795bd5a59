namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Leaderboard collection. Used to determine whether to load scores from the global
    /// leaderboard collection or the social (ie friends) leaderboard collection.
    /// </summary>
    public enum LeaderboardCollection
    {
        /// <summary>
        /// Public leaderboard collection. Loads scores from the global leaderboards.
        /// </summary>
        Public = 1,
        /// <summary>
        /// Social leaderboard collection. Loads scores from the social leaderboards, ie
        /// the specific player and his/her friends.
        /// </summary>
        Social = 2
    }
}
