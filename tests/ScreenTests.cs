using SelroZa;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ScreenTests
    {
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void DeathPausesTheGameUntilTheContinue(bool rewardedVideoReady)
        {
            GameObject game = Game.NewStart();
            IronSource.Agent.rewardedVideoReady = rewardedVideoReady;
            Button background = Game.Manager.backgroundAnimations.GetComponent<Button>();

            game.SendMessage("PlayerDied");
            // Two seconds of game time let the death sequence finish before the paused state is
            // read.
            Scene.Run(2f);

            Assert.Equal(0, Time.timeScale);
            Assert.False(Game.Manager.allowJump);
            Assert.False(Game.Manager.gameStarted);
            Assert.False(Game.Setup.clickButton.activeSelf);
            Assert.False(background.enabled);
            // The watch-ad-to-continue button is shown only when a rewarded video is ready.
            Assert.Equal(rewardedVideoReady, Game.Setup.watchAdToContinue.activeSelf);

            game.SendMessage("ContinueGameAfterDeath");
            // ContinueGameAfterDeath is only expected to fire the animator's "continue" trigger;
            // the game state comes back only with ContinueAfterDeath.
            Assert.Equal("continue", Game.Setup.levelCanvasAnimator.lastTrigger);
            game.SendMessage("ContinueAfterDeath");

            Assert.Equal(1, Time.timeScale);
            Assert.True(Game.Manager.allowJump);
            Assert.True(Game.Manager.gameStarted);
            Assert.True(Game.Setup.clickButton.activeSelf);
            Assert.True(background.enabled);
        }

        [Fact]
        public void DoubleRewardDoublesTheStarsAndSkipsTheNextInterstitial()
        {
            GameObject game = Game.NewStart();
            // With a frequency of 2 and an interstitial ready, the reward is what keeps the first
            // NextLevelSetup from playing one.
            PlayerPrefs.SetInt("interstitialFrequency", 2);
            IronSource.Agent.rewardedVideoReady = true;
            IronSource.Agent.interstitialReady = true;
            Game.Manager.playerScore = 35;

            game.SendMessage("SetupCompletedLevel");
            Assert.True(Game.Setup.doubleStarsRewardButton.activeSelf);
            Assert.Equal(35, Game.Setup.pointsToDouble);

            // The 35 points offered are added once more: 35 + 35 = 70.
            game.SendMessage("DoubleReward");
            Assert.Equal(70, Game.Manager.playerScore);
            Assert.Equal("70", Game.Setup.doubleStarsText.text);
            Assert.False(Game.Setup.doubleStarsRewardButton.activeSelf);

            game.SendMessage("NextLevelSetup");
            Assert.Equal(0, Game.Manager.adsPlayed);
            Assert.False(Game.Setup.watchedRewardAd);
            Assert.True(Game.Manager.allowJump);

            // The next level after that plays an ad as usual: adsPlayed goes from 0 to 1.
            game.SendMessage("NextLevelSetup");
            Assert.Equal(1, Game.Manager.adsPlayed);
        }

        /// <summary>
        /// Frequency 3 in every row. Outside a tournament, counter 2 with an ad ready plays it and
        /// resets the counter to 0; with no ad ready the counter goes to 3. In a tournament,
        /// counter 2 plays nothing and goes to 3, while counters 0 and 6 play an ad and reset to 0.
        /// </summary>
        [Theory]
        [InlineData(false, 2, true, 1, 0)]
        [InlineData(false, 2, false, 0, 3)]
        [InlineData(true, 2, true, 0, 3)]
        [InlineData(true, 0, true, 1, 0)]
        [InlineData(true, 6, true, 1, 0)]
        public void InterstitialsFollowTheFrequencyOfTheTournamentOrNot(bool tournament, int counter, bool ready, int adsPlayed, int counterAfter)
        {
            GameObject game = Game.NewStart();
            PlayerPrefs.SetInt("interstitialFrequency", 3);
            Game.Manager._amazonTournament.tournamentRunning = tournament;
            // CheckTournament is called after the flag is set, because the expected outcomes
            // differ with the tournament flag.
            Game.Manager.CheckTournament();
            IronSource.Agent.interstitialReady = ready;
            Game.Setup.adsCounter = counter;

            game.SendMessage("NextLevelSetup");

            Assert.Equal(adsPlayed, Game.Manager.adsPlayed);
            Assert.Equal(counterAfter, Game.Setup.adsCounter);
        }
    }
}
