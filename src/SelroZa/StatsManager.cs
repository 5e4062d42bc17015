/*
 * Sets up Google Play Games as the backend for Unity's Social API, signs the local user in, and
 * records the result in static fields that gate the leaderboard, achievement and score calls.
 * After a failed sign-in, or a successful one that returns a non-empty id, a player name is chosen
 * and the game manager's tournament component is told to update its player. Score submission
 * reports the player's level.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using SelroZa;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
/// <summary>
/// Static holder for leaderboard id constants, reachable without a StatsManager instance.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_helix_dunk__hall_of_fame = "YOUR_LEADERBOARD_ID";
}
namespace SelroZa
{
    public class StatsManager : MonoBehaviour
    {
        public string playerName = "Helix Dunk Player";
        string leaderboadID = "YOUR_LEADERBOARD_ID";
        /// <summary>
        /// Static, so the account id is shared by every StatsManager; it stays null until a sign-in
        /// returns a non-empty id.
        /// </summary>
        public static string user_id;
        /// <summary>
        /// Set true only by a successful or existing sign-in and never reset here; the Show and
        /// Submit methods do nothing while it is false.
        /// </summary>
        public static bool signed_in = false;

        // Use this for initialization
        void Start()
        {
            // InitializeInstance must install the configuration before Activate routes Unity's
            // Social calls to PlayGamesPlatform, and the calls below rely on that order.
            PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder().Build();
            PlayGamesPlatform.InitializeInstance(config);
            PlayGamesPlatform.DebugLogEnabled = true;
            PlayGamesPlatform.Activate();

            Debug.Log("tummyLog:: PlayGamesClient started");

            Debug.Log("tummyLog:: Android setup");
            try
            {
                if (!Social.localUser.authenticated)
                {
                    Debug.Log("tummyLog:: Authenticating...");
                    // The outcome arrives later in this callback, so signed_in, user_id and
                    // playerName keep their old values until it runs.
                    Social.localUser.Authenticate((bool success) =>
                    {
                        if (success)
                        {
                            Debug.Log("tummyLog:: Welcome " + Social.localUser.userName);
                            signed_in = true;

                            // The id and account name are adopted, and the tournament player
                            // refreshed, only when a non-empty id came back.
                            if (Social.localUser.id != null && Social.localUser.id != String.Empty)
                            {
                                user_id = Social.localUser.id;
                                playerName = Social.localUser.userName;

                                GameManager._theGamemanagerInstance._amazonTournament.UpdatePlayer();


                            }
                        }
                        else
                        {
                            Debug.Log("tummyLog:: Fail auth");

                            // Integer Range excludes its upper bound, so this gives 1000 to 4999;
                            // for example, 1234 makes "HelixPlayer1234".
                            int randPlayerNumber = UnityEngine.Random.Range(1000, 5000);

                            playerName = "HelixPlayer" + randPlayerNumber.ToString();
                            // The tournament is updated so it gets the fallback name, even though
                            // signed_in stays false.
                            GameManager._theGamemanagerInstance._amazonTournament.UpdatePlayer();
                        }


                    });
                }
                else
                {
                    Debug.Log("tummyLog:: Welcome back " + Social.localUser.userName);
                    signed_in = true;
                    if (Social.localUser.id != null && Social.localUser.id != String.Empty)
                    {
                        user_id = Social.localUser.id;
                        playerName = Social.localUser.userName;
                        GameManager._theGamemanagerInstance._amazonTournament.UpdatePlayer();
                    }
                }



            }
            catch
            {


            }
        }

        public void ShowLeaderboard()
        {
            if (signed_in)
            {
                Social.ShowLeaderboardUI();
            }
        }

        public void ShowAchievementsList()
        {
            if (signed_in)
            {
                Social.ShowAchievementsUI();
            }
        }

        public void SubmitScoreToLeaderBoard()
        {
            try
            {
                if (signed_in)
                {
                    // The leaderboard receives the player's level, not a run score.
                    int scoreToSend = GameManager._theGamemanagerInstance.playerLevel;
                    Debug.Log("Reporting score " + scoreToSend + " on leaderboard helix_dunk");
                    Social.ReportScore(scoreToSend, leaderboadID, (bool success) =>
                    {
                        Debug.Log(success ? "Reported score successfully" : "Failed to report score");
                    });
                }
            }
            catch
            {
                Debug.Log("no way to do it");
            }
        }


        public bool IsInternetAvailable()
        {
            try
            {
                // Only checks that the name resolves through DNS; the call blocks until resolution
                // ends, and a failure shows up as a SocketException.
                System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                // Exceptions other than SocketException are not caught and reach the caller.
                return false;
            }
        }



    }
}
