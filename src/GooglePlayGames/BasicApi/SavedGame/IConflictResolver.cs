namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// A conflict resolver is the object through which resolution is accomplished.
    /// </summary>
    public interface IConflictResolver
    {
        /// <summary>
        /// Chooses the metadata.
        /// </summary>
        /// <param name="chosenMetadata">Chosen metadata.</param>
        void ChooseMetadata(ISavedGameMetadata chosenMetadata);
    }
}
