// Stand-in for the Google Play Games plug-in's platform: a local player signs in, and each
// leaderboard's best score and each achievement's progress are kept here.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        private class LocalPlayer : ILocalUser
        {
            /// <summary>
            /// Reports success at once, unlike the plug-in, which signs in through Google Play
            /// services and can fail.
            /// </summary>
            public void Authenticate(Action<bool> callback)
            {
                callback(true);
            }
        }

        private readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        private readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance { get; private set; }

        public ILocalUser localUser { get; } = new LocalPlayer();

        public static PlayGamesPlatform Activate()
        {
            Instance = new PlayGamesPlatform();
            Social.Active = Instance;
            return Instance;
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = Math.Max(BestScore(board), score);
            callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            achievements[achievementID] = Math.Max(Progress(achievementID), progress);
            callback(true);
        }

        public long BestScore(string board)
        {
            return scores.ContainsKey(board) ? scores[board] : 0;
        }

        public double Progress(string achievementID)
        {
            return achievements.ContainsKey(achievementID) ? achievements[achievementID] : 0;
        }

        public void ShowLeaderboardUI(string board)
        {
            // Prints the best score instead of opening the leaderboard screen.
            Engine.Print("leaderboard " + board + ": best " + BestScore(board));
        }
    }
}
