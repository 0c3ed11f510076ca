namespace GooglePlayGames.BasicApi.SavedGame
{
    /// <summary>
    /// Saved game request status. Use to check whether a request succeeded or failed, and to find out why.
    /// </summary>
    public enum SavedGameRequestStatus
    {
        /// <summary>
        /// Indicates the request succeeded.
        /// </summary>
        Success = 1,

        /// <summary>
        /// Indicates a timeout error.
        /// </summary>
        TimeoutError = -1,

        /// <summary>
        /// Indicates an internal error.
        /// </summary>
        InternalError = -2,

        /// <summary>
        /// Indicates an authentication error.
        /// </summary>
        AuthenticationError = -3,

        /// <summary>
        /// Indicates a bad input error.
        /// </summary>
        /// <remarks>
        /// Typically this means either the filename supplied contains illegal characters, or the
        /// user tried to open the same file for reading twice simultaneously.
        /// </remarks>
        BadInputError = -4,
    }
}
