/*
 * Builds the game's objects for the host and drives its frames. Load first clears the host, then
 * creates one GameManager object carrying every manager as a component, sets each reference field
 * and returns that object. AddComponent only registers a component with the host, so no Awake or
 * Start runs inside Load. Run then advances the host in 0.1 s frames, and the first frame calls
 * every Awake and then every Start, which find all fields already set. Load must therefore come
 * before Run.
 */
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

namespace SelroZa
{
    /// <summary>
    /// Does what Unity does with the game's scene file: builds the objects, adds their components and
    /// wires every field the code uses. Art is a blank named object.
    /// </summary>
    public static class Scene
    {
        public static GameObject Load()
        {
            // Drops the components, coroutines and pending destroys of any earlier load, so old
            // objects get no further Awake, Start or coroutine steps.
            Host.ClearWorld();

            GameObject game = new GameObject("GameManager");
            // GameManager.Awake calls _saveGameData and _loadGameData straight away, which works
            // only because the fields below are set before the first frame runs Awake.
            GameManager gameManager = game.AddComponent<GameManager>();
            SaveGameData saveGameData = game.AddComponent<SaveGameData>();
            LoadGameData loadGameData = game.AddComponent<LoadGameData>();
            StatsManager statsManager = game.AddComponent<StatsManager>();
            game.AddComponent<InAppPurchase>();
            AdsManager adsManager = game.AddComponent<AdsManager>();
            DebugManager debugManager = game.AddComponent<DebugManager>();
            FacebookManager facebookManager = game.AddComponent<FacebookManager>();
            AmazonTournament amazonTournament = game.AddComponent<AmazonTournament>();
            SetupGameManager setup = game.AddComponent<SetupGameManager>();
            game.AddComponent<UIManager>();
            game.AddComponent<PopUpManager>();
            game.AddComponent<NotificationsManger>();
            game.AddComponent<ShopManager>();

            gameManager._setupGameManager = setup;
            gameManager._debugManager = debugManager;
            gameManager._adsMangaer = adsManager;
            gameManager._facebookManager = facebookManager;
            gameManager._amazonTournament = amazonTournament;
            gameManager._saveGameData = saveGameData;
            gameManager._loadGameData = loadGameData;
            // UpdatePlayer reads _statsManager.playerName, so it needs this link to the
            // StatsManager on the same object.
            amazonTournament._statsManager = statsManager;

            GameObject clickButton = new GameObject("ClickButton");
            clickButton.AddComponent<Button>();
            GameObject backgroundAnimations = new GameObject("BackgroundAnimations");
            backgroundAnimations.AddComponent<Button>();
            // The same ClickButton object goes to GameManager here and to SetupGameManager below,
            // so both refer to one object.
            gameManager.clickButton = clickButton;
            gameManager.backgroundAnimations = backgroundAnimations;
            gameManager.feverModeGameCanvas = new GameObject("FeverModeGameCanvas");
            gameManager.noAdsButtonAndroid = new GameObject("NoAdsButtonAndroid");

            setup.clickButton = clickButton;
            setup.feeverPowerSlider = new GameObject("FeverPowerSlider").AddComponent<Slider>();
            setup.currentLevel = new GameObject("CurrentLevel").AddComponent<Text>();
            setup.currentLevelNumber = new GameObject("CurrentLevelNumber").AddComponent<Text>();
            setup.doubleStarsText = new GameObject("DoubleStarsText").AddComponent<Text>();
            setup.doubleStarsRewardButton = new GameObject("DoubleStarsRewardButton");
            // A new GameObject is active by default, so these two objects are switched off here to
            // start hidden.
            setup.doubleStarsRewardButton.SetActive(false);
            setup.watchAdToContinue = new GameObject("WatchAdToContinue");
            setup.watchAdToContinue.SetActive(false);
            setup.levelCanvasAnimator = new GameObject("LevelCanvas").AddComponent<Animator>();
            setup.fiverModeCanvasObject = new GameObject("FeverModeCanvas");
            // The fever canvas field holds the GameObject, with its Animator added as a component,
            // while the level canvas field holds the Animator itself.
            setup.fiverModeCanvasObject.AddComponent<Animator>();
            setup.fevereffect = new GameObject("FeverEffect");
            setup.winParticles = new GameObject("WinParticles");

            setup.virtualCamera = new GameObject("VirtualCamera").AddComponent<CinemachineVirtualCamera>();
            setup.fiverModevirtualCamera = new GameObject("FeverModeVirtualCamera").AddComponent<CinemachineVirtualCamera>();
            setup.endfocusVirtualCamera = new GameObject("EndFocusVirtualCamera").AddComponent<CinemachineVirtualCamera>();

            setup.parentRotate = new GameObject("parentRotate");
            // Program.Print lists the children of this transform as the tower, with their height
            // and turn.
            setup.parentRotateParentTransform = setup.parentRotate.transform;
            setup.playerParentGameObject = new GameObject("PlayerParent").transform;
            setup.rotateManager = new GameObject("RotateManager");
            setup.rotateManager.AddComponent<ClickerManager>();

            setup._skyboxSetup = new GameObject("Skybox").AddComponent<SetupSkybox>();
            // Print shows the name of whichever of these two materials is RenderSettings.skybox.
            setup._skyboxSetup.skybox = new Material("Skybox");
            setup._skyboxSetup.feverSkybox = new Material("FeverSkybox");

            setup.gameStartObject = new GameObject("gameStartObject");
            setup.gameSwoopObject = new GameObject("gameSwoopObject");
            // Every level piece and marker is an empty object known only by its name.
            setup.level_ground_0_empty = new GameObject("level_ground_0_empty");
            setup.level_ground_1 = new GameObject("level_ground_1");
            setup.level_ground_2_with_1_star = new GameObject("level_ground_2_with_1_star");
            setup.level_ground_2_with_1_star_float = new GameObject("level_ground_2_with_1_star_float");
            setup.level_ground_3_with_2_star = new GameObject("level_ground_3_with_2_star");
            setup.level_ground_4_with_3_star = new GameObject("level_ground_4_with_3_star");
            setup.level_ground_5_with_blue_star = new GameObject("level_ground_5_with_blue_star");
            setup.level_ground_moving = new GameObject("level_ground_moving");
            setup.level_ground_moving_scaling = new GameObject("level_ground_moving_scaling");
            setup.level_ground_breakable = new GameObject("level_ground_breakable");
            setup.level_ground_jumpad = new GameObject("level_ground_jumpad");
            setup.level_enemy_static = new GameObject("level_enemy_static");
            setup.level_enemy_moving_scaling = new GameObject("level_enemy_moving_scaling");
            setup.feverModeStartObject = new GameObject("feverModeStartObject");
            setup.feverModeEndObject = new GameObject("feverModeEndObject");
            setup.level_feverModeStars = new GameObject("level_feverModeStars");

            GameObject ball = new GameObject("Ball");
            ball.AddComponent<Jump>();
            ball.AddComponent<PrepareForFeaverMode>();
            new GameObject("ball").transform.parent = ball.transform;
            // PrepareForFever looks up a child named exactly Feverball, so this child's name must
            // match.
            new GameObject("Feverball").transform.parent = ball.transform;
            setup.gameBalls = new GameObject[] { ball };

            // Program sends each command-line message to this object, so a message reaches any of
            // its components with a public parameterless method of that name.
            return game;
        }

        /// <summary>
        /// Runs frames of a tenth of a second for the given time.
        /// </summary>
        public static void Run(float seconds)
        {
            // The count is seconds times ten, rounded to even. Run(2f) gives 20 frames, Run(0.25f)
            // gives 2.5, which rounds to 2, and zero or negative time gives none.
            for (int frame = 0; frame < System.Math.Round(seconds * 10); frame++)
            {
                // Coroutine time moves by 0.1 s times Time.timeScale. At a timeScale of 0.5,
                // Run(2f) covers only one second of waits.
                Host.RunFrame(0.1f);
            }
        }
    }
}
