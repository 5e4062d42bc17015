using SelroZa;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ScreenTests
    {
        [Fact]
        public void DoubleRewardDoublesTheStarsAndSkipsTheNextInterstitial()
        {
            GameObject game = Game.NewStart();
            PlayerPrefs.SetInt("interstitialFrequency", 2);
            IronSource.Agent.rewardedVideoReady = true;
            IronSource.Agent.interstitialReady = true;
            Game.Manager.playerScore = 35;

            game.SendMessage("SetupCompletedLevel");
            Assert.True(Game.Setup.doubleStarsRewardButton.activeSelf);
            Assert.Equal(35, Game.Setup.pointsToDouble);

            game.SendMessage("DoubleReward");
            Assert.Equal(70, Game.Manager.playerScore);
            Assert.Equal("70", Game.Setup.doubleStarsText.text);
            Assert.False(Game.Setup.doubleStarsRewardButton.activeSelf);

            game.SendMessage("NextLevelSetup");
            Assert.Equal(0, Game.Manager.adsPlayed);
            Assert.False(Game.Setup.watchedRewardAd);
            Assert.True(Game.Manager.allowJump);

            game.SendMessage("NextLevelSetup");
            Assert.Equal(1, Game.Manager.adsPlayed);
        }
    }
}
