/*
 * Checks the first start's saved defaults, tower and jump countdown, then a second start that
 * reads back saved values and counts the session.
 */
using SelroZa;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartSavesDefaultsBuildsTheTowerAndUnlocksJumpingAfterTheCountdown()
        {
            GameObject game = Game.NewStart();

            Assert.Equal(1, PlayerPrefs.GetInt("sessionNumber"));
            Assert.Equal(10, PlayerPrefs.GetFloat("sliderFeverPowerMax"));
            Assert.Equal(10, Game.Setup.sliderFeverPowerMax);
            Assert.Equal(0, Game.Manager.playerLevel);
            Assert.Equal(10, Game.Codes().Count);
            // An absent "Not initialized" line means the store is ready after the first frame.
            Assert.DoesNotContain("Not initialized", Game.Log(() => game.SendMessage("BuyNoAds")));

            // Load already ran 0.1 seconds. Jumping is still locked at 1.0 seconds in total and
            // unlocked at 1.3, so the countdown ends in between.
            Scene.Run(0.9f);
            Assert.False(Game.Manager.allowJump);
            Scene.Run(0.3f);
            Assert.True(Game.Manager.allowJump);
        }

        [Fact]
        public void SecondStartLoadsWhatWasSavedAndCountsTheSession()
        {
            Game.NewStart();
            Game.Manager.playerLevel = 7;
            Game.Manager.premiumCoins = 250;
            Game.Manager.dollarCoins = 45;
            Game.Setup.currentFeverPower = 3;
            Game.Setup.sliderFeverPowerMax = 12;
            // The values are written to PlayerPrefs here, and the Load that follows reads them as
            // a new process would.
            Game.Manager._saveGameData.SaveGame();

            Game.Load();

            Assert.Equal(2, Game.Manager.sessionNumber);
            Assert.Equal(2, PlayerPrefs.GetInt("sessionNumber"));
            Assert.Equal(7, Game.Manager.playerLevel);
            Assert.Equal(250, Game.Manager.premiumCoins);
            Assert.Equal(45, Game.Manager.dollarCoins);
            Assert.Equal(3, Game.Setup.currentFeverPower);
            Assert.Equal(12, Game.Setup.sliderFeverPowerMax);
            // 17 pieces is level 7 plus 10, the same length as the level 7 row in LevelTests.
            Assert.Equal(17, Game.Codes().Count);
        }

        [Fact]
        public void InternetCheckFailsWithoutANetwork()
        {
            GameObject game = Game.NewStart();

            // No network is reachable where the tests run, so the check is expected to fail.
            Assert.False(game.GetComponent<StatsManager>().IsInternetAvailable());
        }
    }
}
