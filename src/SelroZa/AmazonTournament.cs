using UnityEngine;

namespace SelroZa
{
    /// <summary>
    /// Says whether the player is in a running tournament, and under which name.
    /// </summary>
    public class AmazonTournament : MonoBehaviour
    {
        public bool tournamentRunning;
        public string playerName;
        public StatsManager _statsManager;

        public void UpdatePlayer()
        {
            playerName = _statsManager.playerName;
        }
    }
}
