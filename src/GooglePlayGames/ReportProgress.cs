namespace GooglePlayGames
{
    using System;

    /// <summary>
    /// Reports progress for an incremental achievement.
    /// </summary>
    internal delegate void ReportProgress(string id, double progress,
        Action<bool> callback);
}
