namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Where saved game data is read from.
    /// </summary>
    public enum DataSource
    {
        /// <summary>
        /// Read from the local cache if available, otherwise from the network.
        /// </summary>
        ReadCacheOrNetwork = 0,

        /// <summary>
        /// Read from the network only.
        /// </summary>
        ReadNetworkOnly = 1,
    }
}
