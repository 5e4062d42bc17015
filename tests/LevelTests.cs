/*
 * Builds levels through SetupGameNow and reads each tower back as obstacle codes with Game.Codes,
 * which also checks the height and angle of every step. The tests check level length, which codes
 * may be drawn and where, that a restart rebuilds the same layout, and the fixed test level with
 * its saved fever values.
 */
using System;
using System.Collections.Generic;
using SelroZa;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LevelTests
    {
        /// <summary>
        /// In the rows shown, the length is the level plus 10 up to level 16, 100 at level 95, and
        /// 50 at level 16 while a tournament runs.
        /// </summary>
        [Theory]
        [InlineData(0, false, 10)]
        [InlineData(5, false, 15)]
        [InlineData(7, false, 17)]
        [InlineData(16, false, 26)]
        [InlineData(16, true, 50)]
        [InlineData(95, false, 100)]
        public void GeneratedLevelsKeepTheirSizeDrawRangeAndPlacementRules(int level, bool tournament, int count)
        {
            Game.NewStart();
            Game.Manager.playerLevel = level;
            Game.Manager._amazonTournament.tournamentRunning = tournament;
            // Highest code allowed: 6 below level 6, 9 below 11, 11 below 16, 13 from 16 on. Level
            // 7 gives 9, and level 16 gives 13.
            int highest = level < 6 ? 6 : level < 11 ? 9 : level < 16 ? 11 : 13;
            HashSet<int> drawn = new HashSet<int>();

            // Forty rebuilds per row collect the drawn codes in one set, so the check after the
            // loop covers all of them.
            for (int run = 0; run < 40; run++)
            {
                Game.Setup.SetupGameNow();
                Scene.Run(0.1f);
                List<int> codes = Game.Codes();
                Assert.Equal(count, codes.Count);
                for (int i = 0; i < count; i++)
                {
                    int code = codes[i];
                    drawn.Add(code);
                    Assert.InRange(code, 0, highest);
                    Assert.False(code == 0 && (i == 0 || codes[i - 1] == 0), "empty piece first or after an empty one");
                    Assert.False(code == 10 && i < 10, "jump pad in the first 10 steps");
                    Assert.False(code == 11 && i < 5, "static enemy before step 5");
                    Assert.False(code == 12 && i < 10, "moving enemy before step 10");
                    Assert.False(code == 6 && level != 5 && count - i < 10, "code 6 in the last steps");
                    Assert.False(code >= 2 && code <= 5 && level == 5, "codes 2 to 5 at level 5");
                    if (code == 8)
                    {
                        // After a triple piece (code 8), none may follow within the next 36 codes.
                        // Math.Min keeps the range inside the list: at i = 20 of 26 it takes only
                        // the last 5 codes.
                        Assert.DoesNotContain(8, codes.GetRange(i + 1, Math.Min(36, count - i - 1)));
                    }
                }
            }
            // Only above level 5 must the highest allowed code appear at least once in the 40
            // runs.
            if (level > 5)
            {
                Assert.Contains(highest, drawn);
            }
        }

        [Fact]
        public void RestartRebuildsTheSameLayoutAndLogsTheFailure()
        {
            GameObject game = Game.NewStart();
            Game.Manager.playerLevel = 20;
            Game.Setup.SetupGameNow();
            Scene.Run(0.1f);
            List<int> layout = Game.Codes();
            Game.Manager.playerScore = 30;
            // A score of 30 is set before the death, so the reset to 0 after the restart can be
            // seen.
            game.SendMessage("PlayerDied");

            game.SendMessage("RestartLevel");
            Scene.Run(0.1f);

            Assert.Equal(layout, Game.Codes());
            Assert.Equal(0, Game.Manager.playerScore);
            Assert.Equal(1, Time.timeScale);
            Assert.True(Game.Manager.gameStarted);
            // Exactly one Facebook event is expected; Game.Load clears the list at the start.
            Assert.Equal(new[] { "level_failed" }, Facebook.Unity.FB.events);
        }

        [Fact]
        public void TestLevelBuildsTheFixedLayoutAndSavesItsFeverPower()
        {
            GameObject game = Game.NewStart();

            game.SendMessage("GenerateTestlevel");
            Scene.Run(0.1f);

            // The test level has a fixed sequence of 27 codes.
            int[] layout = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 1, 11, 13, 6, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            Assert.Equal(layout, Game.Codes());
            Assert.Equal(10, PlayerPrefs.GetFloat("sliderFeverPowerMax"));
            Assert.Equal(8, PlayerPrefs.GetFloat("currentFeverPower"));

            // A restart on the saved values, fever power 8 of 10: the first point takes the
            // counter to 9 and leaves fire mode off, and the second reaches 10 and turns it on.
            game = Game.Load();
            game.SendMessage("SetupFeverPowerUpSlider");
            Assert.False(Game.Setup.fireMode);
            game.SendMessage("SetupFeverPowerUpSlider");
            Assert.True(Game.Setup.fireMode);
        }
    }
}
