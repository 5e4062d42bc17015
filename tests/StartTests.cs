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
            Assert.NotEqual("Helix Dunk Player", game.GetComponent<StatsManager>().playerName);
            Assert.DoesNotContain("Not initialized", Game.Log(() => game.SendMessage("BuyNoAds")));

            Scene.Run(0.9f);
            Assert.False(Game.Manager.allowJump);
            Scene.Run(0.3f);
            Assert.True(Game.Manager.allowJump);
        }
    }
}
