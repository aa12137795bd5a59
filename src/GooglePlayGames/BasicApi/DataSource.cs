namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// Indicates whether to load achievement data from the network or use a locally cached copy, which
    /// might be out-of-date.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// This member is 0, so a default DataSource means reading the cache or the network.
        /// </summary>
        ReadCacheOrNetwork,
        ReadNetworkOnly
    }
}
