/*
 * Persists the game manager's progress to PlayerPrefs and resets it for a new player.
 * SaveGameFirstTime sets default values only in memory, apart from marking ball 0 as owned and
 * selected in PlayerPrefs, so SaveGame must run afterwards for those defaults to be stored.
 * SaveGame writes under the same keys that LoadGameData reads, and IncreaseSessionCount updates
 * the stored session counter directly.
 */
using UnityEngine;
using SelroZa;

namespace SelroZa
{
    public class SaveGameData : MonoBehaviour
    {

        public void SaveGameFirstTime()
        {
            GameManager._theGamemanagerInstance.dollarCoins = 0f;
            GameManager._theGamemanagerInstance.premiumCoins = 0;
            GameManager._theGamemanagerInstance.sessionNumber = 0;
            GameManager._theGamemanagerInstance.adsPlayed = 0;
            GameManager._theGamemanagerInstance.playerName = "player";
            GameManager._theGamemanagerInstance.playerScore = 0;

            GameManager._theGamemanagerInstance.scorePointValue = 10;
            GameManager._theGamemanagerInstance.playerLevel = 0;

            GameManager._theGamemanagerInstance._setupGameManager.currentFeverPower = 0;
            GameManager._theGamemanagerInstance._setupGameManager.sliderFeverPowerMax = 10;

            GameManager._theGamemanagerInstance.noads = 0;

            GameManager._theGamemanagerInstance._debugManager.DebugMe(" Saved player data for first time");

            //default board and ball
            PlayerPrefs.SetInt("ballOwned0", 1);
            // Ball ownership and selection are stored per index under keys such as "ballOwned0";
            // unlike the fields above, these two writes go to PlayerPrefs at once.
            PlayerPrefs.SetInt("ballSelected0", 1);

        }

        public void SaveGame()
        {
            // Each key here must match the one LoadGameData reads, or that value comes back as 0
            // on the next load.
            PlayerPrefs.SetFloat("playerScore", GameManager._theGamemanagerInstance.playerScore);
            PlayerPrefs.SetFloat("scorePointValue", GameManager._theGamemanagerInstance.scorePointValue);

            PlayerPrefs.SetFloat("currentFeverPower", GameManager._theGamemanagerInstance._setupGameManager.currentFeverPower);
            PlayerPrefs.SetFloat("sliderFeverPowerMax", GameManager._theGamemanagerInstance._setupGameManager.sliderFeverPowerMax);

            PlayerPrefs.SetFloat("dollarCoins", GameManager._theGamemanagerInstance.dollarCoins);
            PlayerPrefs.SetInt("premiumCoins", GameManager._theGamemanagerInstance.premiumCoins);
            PlayerPrefs.SetInt("sessionNumber", GameManager._theGamemanagerInstance.sessionNumber);
            PlayerPrefs.SetInt("adsPlayed", GameManager._theGamemanagerInstance.adsPlayed);

            PlayerPrefs.SetInt("playerLevel", GameManager._theGamemanagerInstance.playerLevel);
            PlayerPrefs.SetInt("tournamentScoreCount", GameManager._theGamemanagerInstance.tournamentScoreCount);

            // Stores the manager's noads value under the key InAppPurchase also sets; because a
            // purchase sets both, the stored 1 survives later saves.
            PlayerPrefs.SetInt("noads", GameManager._theGamemanagerInstance.noads);

            GameManager._theGamemanagerInstance._debugManager.DebugMe("SaveGame Saved Player data");
        }






        /// <summary>
        /// Counts from the stored value rather than the manager's field, so it works even before
        /// LoadGame has run; for example, a stored 4 becomes 5 in both places.
        /// </summary>
        public void IncreaseSessionCount()
        {
            // A missing key reads as 0, so the first call ever yields 1.
            int newSession = PlayerPrefs.GetInt("sessionNumber");

            newSession++;

            GameManager._theGamemanagerInstance.sessionNumber = newSession;
            PlayerPrefs.SetInt("sessionNumber", newSession);
            GameManager._theGamemanagerInstance._debugManager.DebugMe("IncreaseSessionCount session count " + GameManager._theGamemanagerInstance.sessionNumber);

        }
    }
}
