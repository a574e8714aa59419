namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// ReadCacheOrNetwork is the first member, so it is the enum's default value.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Get the status from the cache, or go to the network if it is not available.
        /// </summary>
        ReadCacheOrNetwork,

        /// <summary>
        /// Always fetch the status from the network. Do not hit the cache.
        /// </summary>
        ReadNetworkOnly,
    };
}
