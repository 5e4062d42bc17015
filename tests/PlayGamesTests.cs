/*
 * Sets or clears the PLAY_GAMES_PLAYER environment variable before the game starts and checks how
 * sign-in, the player name and the leaderboard calls follow it. The output is captured with
 * Game.Log.
 */
using System;
using SelroZa;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PlayGamesTests
    {
        [Fact]
        public void SignedInPlayerNamesTheTournamentAndReachesTheLeaderboard()
        {
            Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", "Ana");
            try
            {
                GameObject game = Game.NewStart();
                Assert.True(StatsManager.signed_in);
                Assert.Equal("Ana", game.GetComponent<StatsManager>().playerName);
                Assert.Equal("Ana", Game.Manager._amazonTournament.playerName);

                Game.Manager.playerLevel = 12;
                string log = Game.Log(() =>
                {
                    game.SendMessage("SubmitScoreToLeaderBoard");
                    game.SendMessage("ShowLeaderboard");
                    game.SendMessage("ShowAchievementsList");
                });

                Assert.Contains("Reported score successfully", log);
                // The player level, 12, is what appears as the score on the leaderboard.
                Assert.Contains("Leaderboard YOUR_LEADERBOARD_ID: Ana 12", log);
                Assert.Contains("Achievements: none", log);
            }
            finally
            {
                // Cleared in finally because the tests share one process, so later starts run
                // without an account even if an assertion fails.
                Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", null);
            }
        }

        [Fact]
        public void WithoutAnAccountSignInFailsAndTheLeaderboardIsLeftAlone()
        {
            Environment.SetEnvironmentVariable("PLAY_GAMES_PLAYER", null);
            GameObject game = Game.NewStart();

            Assert.False(StatsManager.signed_in);
            // Without an account the name is expected to be "Player" followed by a number from
            // 1000 to 4999, and the tournament uses the same name.
            Assert.Matches("Player[1-4][0-9]{3}$", game.GetComponent<StatsManager>().playerName);
            Assert.Equal(game.GetComponent<StatsManager>().playerName, Game.Manager._amazonTournament.playerName);
            string log = Game.Log(() =>
            {
                game.SendMessage("SubmitScoreToLeaderBoard");
                game.SendMessage("ShowLeaderboard");
            });
            // Nothing may be written to the console: no score report and no leaderboard.
            Assert.Equal("", log);
        }
    }
}
