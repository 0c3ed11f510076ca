namespace GooglePlayGames.BasicApi.Multiplayer
{
    /// <summary>
    /// Callback indicating that the user accepted (or wants to play) the match. This can be initiated by
    ///  (1) The user pressing 'Play' in the notification shown on Android.
    ///  (2) The user pressing 'Play' after selecting an invitation from the 'Your Turn' inbox.
    ///  (3) The user pressing 'Rematch' on the end-game UI.
    /// You should use this callback to present the user with a waiting room UI (if appropriate)
    /// or to start game playing immediately (if you support this).
    /// </summary>
    /// <param name="match">Match accepted.</param>
    /// <param name="shouldAutoLaunch">Whether the multiplayer library thinks this should be auto-launched.</param>
    public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
