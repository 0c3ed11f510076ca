namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Saved game UI status.
    /// </summary>
    public enum SelectUIStatus
    {
        /// <summary>
        /// Indicates the user selected a saved game from the UI.
        /// </summary>
        SavedGameSelected = 1,

        /// <summary>
        /// Indicates the user closed the UI.
        /// </summary>
        UserClosedUI = 2,

        /// <summary>
        /// Indicates an internal error.
        /// </summary>
        InternalError = -1,

        /// <summary>
        /// Indicates the request timed out.
        /// </summary>
        TimeoutError = -2,

        /// <summary>
        /// Indicates an authentication error.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// Indicates a bad input error.
        /// </summary>
        BadInputError = -4,
    }
}
