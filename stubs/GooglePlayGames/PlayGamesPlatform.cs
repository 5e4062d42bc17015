// Sign-in and leaderboard stand-in for the Google Play Games plugin: there is no Play Games account
// on this machine. The player that the environment variable PLAY_GAMES_PLAYER names signs in; with
// it unset, sign-in fails. Scores are kept in memory, the best per leaderboard and player.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform
    {
        public static bool DebugLogEnabled;
        static PlayGamesPlatform instance;
        readonly LocalUser user = new LocalUser();
        readonly Dictionary<string, Dictionary<string, long>> leaderboards = new Dictionary<string, Dictionary<string, long>>();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration)
        {
            // The configuration is ignored in this stub, unlike the plugin, which builds its
            // client from it.
            instance = new PlayGamesPlatform();
        }

        public static void Activate()
        {
            Social.Active = instance;
        }

        public ILocalUser localUser
        {
            get { return user; }
        }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (!user.authenticated)
            {
                callback(false);
                return;
            }
            if (!leaderboards.ContainsKey(board))
            {
                leaderboards[board] = new Dictionary<string, long>();
            }
            Dictionary<string, long> scores = leaderboards[board];
            if (!scores.ContainsKey(user.userName) || scores[user.userName] < score)
            {
                scores[user.userName] = score;
            }
            callback(true);
        }

        public void ShowLeaderboardUI()
        {
            // Writes every kept score to the log, where the plugin opens its leaderboard screen.
            foreach (KeyValuePair<string, Dictionary<string, long>> board in leaderboards)
            {
                foreach (KeyValuePair<string, long> score in board.Value)
                {
                    Debug.Log("Leaderboard " + board.Key + ": " + score.Key + " " + score.Value);
                }
            }
        }

        public void ShowAchievementsUI()
        {
            // Only logs, where the plugin opens its achievements screen.
            Debug.Log("Achievements: none");
        }

        class LocalUser : ILocalUser
        {
            public bool authenticated { get; private set; }
            public string userName { get; private set; }
            public string id { get; private set; }

            public void Authenticate(Action<bool> callback)
            {
                string player = Environment.GetEnvironmentVariable("PLAY_GAMES_PLAYER");
                authenticated = !string.IsNullOrEmpty(player);
                if (authenticated)
                {
                    userName = player;
                    id = player;
                }
                callback(authenticated);
            }
        }
    }
}
