/*
 * Restores the game manager's saved progress from PlayerPrefs, using the keys SaveGameData writes,
 * and then logs through the manager's debug component. Missing keys read as 0, 0f or an empty
 * string, so a player who was never saved loads zeros rather than SaveGameFirstTime's defaults,
 * such as scorePointValue 10.
 */
using UnityEngine;
using SelroZa;

namespace SelroZa
{
    public class LoadGameData : MonoBehaviour
    {






        public void LoadFirstTime()
        {
        }


        /// <summary>
        /// Only reads and writes nothing back, so any values changed since the last SaveGame are
        /// replaced.
        /// </summary>
        public void LoadGame()
        {
            GameManager._theGamemanagerInstance.dollarCoins = PlayerPrefs.GetFloat("dollarCoins");
            GameManager._theGamemanagerInstance.premiumCoins = PlayerPrefs.GetInt("premiumCoins");
            GameManager._theGamemanagerInstance.sessionNumber = PlayerPrefs.GetInt("sessionNumber");
            GameManager._theGamemanagerInstance.adsPlayed = PlayerPrefs.GetInt("adsPlayed");
            GameManager._theGamemanagerInstance.playerLevel = PlayerPrefs.GetInt("playerLevel");
            GameManager._theGamemanagerInstance.tournamentScoreCount = PlayerPrefs.GetInt("tournamentScoreCount");

            GameManager._theGamemanagerInstance.playerName = PlayerPrefs.GetString("playerName");
            GameManager._theGamemanagerInstance.playerScore = PlayerPrefs.GetFloat("playerScore");
            GameManager._theGamemanagerInstance.scorePointValue = PlayerPrefs.GetFloat("scorePointValue");



            GameManager._theGamemanagerInstance._setupGameManager.currentFeverPower = PlayerPrefs.GetFloat("currentFeverPower");
            // noads comes back as 1 after a no-ads purchase, because InAppPurchase writes this key
            // directly.
            GameManager._theGamemanagerInstance.noads = PlayerPrefs.GetInt("noads");

            

            GameManager._theGamemanagerInstance._debugManager.DebugMe(" Loaded game data for player");
        }




    }
}
