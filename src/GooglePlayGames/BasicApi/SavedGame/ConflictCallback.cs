namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Conflict callback delegate.
    /// This callback tells you: 1) the local version of the snapshot metadata and data; 2) the remote version of the
    /// snapshot metadata and data; and 3) the common snapshot, which is the most recent
    /// known version known to be the base version and that both conflicting snapshots are
    /// derived from. If no common snapshot is available, common snapshot metadata will
    /// be null.
    ///
    /// Note: Always call IConflictResolver.ChooseMetadata() from within this callback
    /// no matter what!
    ///
    /// </summary>
    public delegate void ConflictCallback(
        IConflictResolver resolver,
        ISavedGameMetadata original, byte[] originalData,
        ISavedGameMetadata unmerged, byte[] unmergedData);

    /// <summary>
    ///     Conflict resolution strategy.
    /// </summary>
    public enum ConflictResolutionStrategy
    {
        /// <summary>
        ///     Indicates that the resolution logic should always use the original.
        /// </summary>
        UseOriginal = 1,

        /// <summary>
        ///     Indicates that the resolution logic should always use the unmerged.
        /// </summary>
        UseUnmerged = 2,

        /// <summary>
        ///     Indicates that the resolution logic should use the longest playtime.
        /// </summary>
        UseLongestPlaytime = 0,
    }
}
