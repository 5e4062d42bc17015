using System;
using System.Collections.Generic;
using SelroZa;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class LevelTests
    {
        [Fact]
        public void TestLevelBuildsTheFixedLayoutAndSavesItsFeverPower()
        {
            GameObject game = Game.NewStart();

            game.SendMessage("GenerateTestlevel");
            Scene.Run(0.1f);

            int[] layout = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 1, 11, 13, 6, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };
            Assert.Equal(layout, Game.Codes());
            Assert.Equal(10, PlayerPrefs.GetFloat("sliderFeverPowerMax"));
            Assert.Equal(8, PlayerPrefs.GetFloat("currentFeverPower"));

            game = Game.Load();
            game.SendMessage("SetupFeverPowerUpSlider");
            Assert.False(Game.Setup.fireMode);
            game.SendMessage("SetupFeverPowerUpSlider");
            Assert.True(Game.Setup.fireMode);
        }
    }
}
