using System;
using System.Collections.Generic;
using System.IO;
using SelroZa;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

// The tests share the game's static state: the GameManager instance, PlayerPrefs and Time.timeScale.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the game as the example does and reads the tower back as obstacle codes.
    /// </summary>
    public static class Game
    {
        // Prefab names by obstacle code; code 8 is three level_ground_1 pieces at one height.
        static readonly string[] Pieces =
        {
            "level_ground_0_empty", "level_ground_1", "level_ground_2_with_1_star", "level_ground_2_with_1_star_float",
            "level_ground_3_with_2_star", "level_ground_4_with_3_star", "level_ground_5_with_blue_star", "level_ground_moving",
            "", "level_ground_breakable", "level_ground_jumpad", "level_enemy_static", "level_enemy_moving_scaling",
            "level_ground_moving_scaling"
        };

        public static GameManager Manager
        {
            get { return GameManager._theGamemanagerInstance; }
        }

        public static SetupGameManager Setup
        {
            get { return Manager._setupGameManager; }
        }

        /// <summary>
        /// A first run: nothing saved yet.
        /// </summary>
        public static GameObject NewStart()
        {
            PlayerPrefs.DeleteAll();
            return Load();
        }

        /// <summary>
        /// A new start of the program on what PlayerPrefs holds, run for one frame. Static state that a
        /// new process would not have is reset.
        /// </summary>
        public static GameObject Load()
        {
            IronSource.Agent.rewardedVideoReady = false;
            IronSource.Agent.interstitialReady = false;
            UnityPurchasing.testPurchasesPaid = false;
            StatsManager.signed_in = false;
            GameAnalyticsSDK.GameAnalytics.events.Clear();
            Facebook.Unity.FB.events.Clear();
            GameObject game = Scene.Load();
            Scene.Run(0.1f);
            return game;
        }

        public static List<Transform> Tower()
        {
            List<Transform> pieces = new List<Transform>();
            foreach (Transform piece in Setup.parentRotateParentTransform)
            {
                pieces.Add(piece);
            }
            return pieces;
        }

        /// <summary>
        /// The obstacle codes between the start piece and the swoop piece, checking on the way that
        /// each step is 0.3 higher (5.3 after a jump pad) and each piece turned 20 degrees further.
        /// </summary>
        public static List<int> Codes()
        {
            List<Transform> pieces = Tower();
            Assert.Equal("gameSwoopObject(Clone)", pieces[pieces.Count - 1].gameObject.name);
            Assert.Equal("gameStartObject(Clone)", pieces[0].gameObject.name);
            Assert.Equal(0, pieces[0].position.y);
            int i = 1;
            List<int> codes = new List<int>();
            float height = 3.1f;
            float angle = -10f;
            while (true)
            {
                height += codes.Count > 0 && codes[codes.Count - 1] == 10 ? 5.3f : 0.3f;
                if (i == pieces.Count - 1)
                {
                    Assert.Equal(height, pieces[i].position.y, 0.001);
                    Assert.Equal(angle, pieces[i].rotation.eulerAngles.y);
                    return codes;
                }
                int code = Array.IndexOf(Pieces, pieces[i].gameObject.name.Replace("(Clone)", ""));
                int count = code == 1 && i + 2 < pieces.Count && pieces[i + 2].position.y == pieces[i].position.y ? 3 : 1;
                for (int k = 0; k < count; k++, i++)
                {
                    Assert.Equal(height, pieces[i].position.y, 0.001);
                    Assert.Equal(angle, pieces[i].rotation.eulerAngles.y);
                    angle -= 20f;
                }
                if (count == 3)
                {
                    code = 8;
                    angle -= 20f;
                }
                Assert.True(code >= 0, pieces[i - 1].gameObject.name);
                codes.Add(code);
            }
        }

        public static string Log(Action action)
        {
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(console);
            }
            return log.ToString();
        }
    }
}
