using System;
using UnityEngine;

namespace SelroZa
{
    /// <summary>
    /// Starts the game: loads the scene, runs two seconds of frames and prints the tower and the
    /// game's state, then presses each button named on the command line in turn.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            GameObject game = Scene.Load();
            Scene.Run(2f);
            Print(game);
            foreach (string message in args)
            {
                Console.WriteLine("> " + message);
                game.SendMessage(message);
                Scene.Run(2f);
                Print(game);
            }
        }

        static void Print(GameObject game)
        {
            GameManager manager = GameManager._theGamemanagerInstance;
            SetupGameManager setup = manager._setupGameManager;
            foreach (Transform piece in setup.parentRotateParentTransform)
            {
                Console.WriteLine(piece.gameObject.name + " " + piece.position.y.ToString("0.0") + " " + piece.rotation.eulerAngles.y);
            }
            Console.WriteLine("level " + manager.playerLevel + ", allowJump " + manager.allowJump + ", gameStarted " + manager.gameStarted
                + ", timeScale " + Time.timeScale + ", fever power " + setup.currentFeverPower + " of " + setup.sliderFeverPowerMax
                + ", coins " + manager.premiumCoins + ", noads " + manager.noads + ", session " + manager.sessionNumber
                + ", player " + game.GetComponent<StatsManager>().playerName + ", skybox " + RenderSettings.skybox.name);
        }
    }
}
