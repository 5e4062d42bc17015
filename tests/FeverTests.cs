/*
 * Drives the fever power-up and the replacement of the player ball by sending messages to the game
 * object, then checks player, cameras, skybox, saved limit and tower. Each test begins from
 * Game.NewStart, so the fever limit starts at its saved default of 10.
 */
using SelroZa;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class FeverTests
    {
        [Fact]
        public void FeverPointsWarnThenBuildTheFeverTowerAndRaiseTheLimitUpTo25()
        {
            GameObject game = Game.NewStart();
            SetupGameManager setup = Game.Setup;
            // From a fresh start with a limit of 10, nine points leave the counter one short, so
            // the Feverball child is already shown but fire mode is still off.
            for (int point = 1; point <= 9; point++)
            {
                game.SendMessage("SetupFeverPowerUpSlider");
            }
            Assert.True(setup.createdPlayer.transform.Find("Feverball").gameObject.activeSelf);
            Assert.False(setup.fireMode);

            // The tenth point reaches the limit; running 0.1 seconds of game time lets the fever
            // tower be built before it is read.
            game.SendMessage("SetupFeverPowerUpSlider");
            Scene.Run(0.1f);

            Assert.True(setup.fireMode);
            Assert.Equal(0, setup.currentFeverPower);
            // After one fever the saved limit rises from 10 to 11 and the counter returns to 0.
            // The tower holds 12 pieces, with the start piece at index 0 and the end piece at
            // index 11.
            Assert.Equal(11, PlayerPrefs.GetFloat("sliderFeverPowerMax"));
            Assert.Equal(12, Game.Tower().Count);
            Assert.Equal("feverModeStartObject(Clone)", Game.Tower()[0].gameObject.name);
            Assert.Equal("level_feverModeStars(Clone)", Game.Tower()[10].gameObject.name);
            Assert.Equal("feverModeEndObject(Clone)", Game.Tower()[11].gameObject.name);
            Assert.True(setup.feverBall.activeSelf);
            Assert.False(setup.normalBall.activeSelf);
            Assert.True(setup.fevereffect.activeSelf);
            Assert.Equal(10, setup.createdPlayer.GetComponent<Jump>().jumpValue);
            Assert.Same(setup._skyboxSetup.feverSkybox, RenderSettings.skybox);
            Assert.Same(setup.createdPlayer.transform, setup.virtualCamera.Follow);

            // With the limit already at 25 and the counter at 24, one point fills it again; the
            // saved limit stays at 25 instead of going to 26, and at player level 70 the tower
            // holds 62 pieces.
            Game.Manager.playerLevel = 70;
            setup.sliderFeverPowerMax = 25;
            setup.currentFeverPower = 24;
            game.SendMessage("SetupFeverPowerUpSlider");
            Scene.Run(0.1f);

            Assert.Equal(25, PlayerPrefs.GetFloat("sliderFeverPowerMax"));
            Assert.Equal(62, Game.Tower().Count);
        }

        [Fact]
        public void ReplacedPlayerKeepsItsPlaceAndTheCamerasFollowIt()
        {
            GameObject game = Game.NewStart();
            SetupGameManager setup = Game.Setup;
            GameObject old = setup.createdPlayer;
            // Height and rotation are set away from the defaults so that the replacement can be
            // seen to carry them over; of the position only y is compared.
            old.transform.position = new Vector3(0.4f, 7.5f, -1.6f);
            old.transform.rotation = Quaternion.Euler(0, 45, 0);

            game.SendMessage("ReplaceInstantiatePlayer");

            GameObject ball = setup.createdPlayer;
            Assert.NotSame(old, ball);
            Assert.Equal(7.5f, ball.transform.position.y);
            Assert.Equal(45, ball.transform.rotation.eulerAngles.y);
            Assert.Same(ball.transform, setup.virtualCamera.Follow);
            Assert.Same(ball.transform, setup.fiverModevirtualCamera.Follow);
            Assert.Same(ball.transform, setup.endfocusVirtualCamera.Follow);
            // A replaced ball is back in normal mode: jump value 8 rather than the fever value of
            // 10, the plain ball shown and the fever ball hidden.
            Assert.Equal(8, ball.GetComponent<Jump>().jumpValue);
            Assert.True(ball.transform.Find("ball").gameObject.activeSelf);
            Assert.False(ball.transform.Find("Feverball").gameObject.activeSelf);
        }
    }
}
