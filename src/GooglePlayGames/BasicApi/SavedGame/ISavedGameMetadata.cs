namespace GooglePlayGames.BasicApi.SavedGame
{
    using System;

    /// <summary>
    ///     Information about a saved game stored in the cloud.
    /// </summary>
    public interface ISavedGameMetadata
    {
        /// <summary>
        ///     Gets a value indicating whether this instance is open.
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        ///     Gets the file name of the saved game.
        /// </summary>
        string Filename { get; }

        /// <summary>
        ///     Gets a description for the saved game. This may be user-supplied.
        /// </summary>
        string Description { get; }

        /// <summary>
        ///     Gets the URL of the cover image.
        /// </summary>
        string CoverImageURL { get; }

        /// <summary>
        ///     Gets the total time played.
        /// </summary>
        TimeSpan TotalTimePlayed { get; }

        /// <summary>
        ///     Gets the time of the last modification.
        /// </summary>
        DateTime LastModifiedTimestamp { get; }
    }
}
