using UnityEngine;

namespace SelroZa
{
    /// <summary>
    /// Holds the player's progress and the links to the other managers. On the first run the
    /// defaults are saved, on later runs the saved game is loaded, and each start counts a session.
    /// </summary>
    public class GameManager : MonoBehaviour
    {
        public static GameManager _theGamemanagerInstance;

        public float dollarCoins;
        public int premiumCoins;
        public int sessionNumber;
        public int adsPlayed;
        public int playerLevel;
        public int tournamentScoreCount;
        public int noads;
        public string playerName;
        public float playerScore;
        public float scorePointValue;

        public bool allowJump;
        public bool gameStarted;
        public bool tournamentActive;

        public GameObject feverModeGameCanvas;
        public GameObject backgroundAnimations;
        public GameObject clickButton;
        public GameObject noAdsButtonAndroid;

        public SetupGameManager _setupGameManager;
        public DebugManager _debugManager;
        public AdsManager _adsMangaer;
        public FacebookManager _facebookManager;
        public AmazonTournament _amazonTournament;
        public SaveGameData _saveGameData;
        public LoadGameData _loadGameData;

        void Awake()
        {
            _theGamemanagerInstance = this;

            // No session has been saved yet on a first run.
            if (PlayerPrefs.GetInt("sessionNumber") == 0)
            {
                _saveGameData.SaveGameFirstTime();
                _saveGameData.SaveGame();
            }
            else
            {
                _loadGameData.LoadGame();
            }
            _saveGameData.IncreaseSessionCount();
        }

        public void CheckTournament()
        {
            tournamentActive = _amazonTournament.tournamentRunning;
        }

        public void AddPremiumCoins(int coins)
        {
            premiumCoins = premiumCoins + coins;
        }

        /// <summary>
        /// Saves the game right after a coin purchase, so the bought coins last.
        /// </summary>
        public void BoughtCoins()
        {
            _saveGameData.SaveGame();
        }
    }
}
