/*
 * Builds and runs one round of a vertical tower game. It stacks platform prefabs under a rotating
 * parent, spawns the player ball, and points three Cinemachine cameras at it. It also handles
 * death, continue, restart, next level and the fever-mode bonus tower. A level is a list of
 * integer obstacle codes, and the same switch turns that list into prefabs in Generatelevel,
 * RestartLevel and GenerateTestlevel, so a restart replays the layout just built. The placement
 * cursor (previousYPosition, rotateAngleStart, rotateAngle) is shared by every build method, and
 * each build only continues from it. SetupStartGameObject or the fever path must reset it before a
 * new tower is stacked. Jumping, score, time scale and ad buttons are switched through the
 * GameManager singleton, PlayerPrefs and IronSource calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Cinemachine;

namespace SelroZa
{
    /// <summary>
    /// Keeps the layout list and the placement cursor between calls, so the order in which its
    /// build methods run decides where each piece lands and how it is rotated.
    /// </summary>
    public class SetupGameManager : MonoBehaviour
    {

        /// <summary>
        /// Ball prefabs chosen by the index saved under the PlayerPrefs key "gameBalls". GetInt
        /// returns 0 for a missing key, so element 0 is the ball used before any choice is saved. A
        /// saved index past the end of this array throws when a player is spawned.
        /// </summary>
        public GameObject[] gameBalls;
        public Slider feeverPowerSlider;
        /// <summary>
        /// Number of fever points needed to enter fever mode. Start loads it from PlayerPrefs and
        /// raises it to at least 10, and each fever run then grows it by one up to 25.
        /// </summary>
        public float sliderFeverPowerMax = 10f;
        /// <summary>
        /// Points gathered toward fever. SetupFeverPowerUpSlider adds one per call and sets it back
        /// to 0 when fever mode starts.
        /// </summary>
        public float currentFeverPower;
        public float timeForlevel = 30f;

        public bool enteringEnd;
        public SetupSkybox _skyboxSetup;
        /// <summary>
        /// Set true when the fever tower is built and false again by SetupGameNow.
        /// </summary>
        public bool fireMode;
        public Text currentLevel;
        public Text timerText;
        /// <summary>
        /// The three cameras below are all re-pointed at the new ball on every spawn, so whichever
        /// of them is live keeps tracking the player.
        /// </summary>
        public CinemachineVirtualCamera virtualCamera;
        public CinemachineVirtualCamera fiverModevirtualCamera;
        public CinemachineVirtualCamera endfocusVirtualCamera;
        public GameObject fiverModeCanvasObject;
        /// <summary>
        /// Child objects named "ball" and "Feverball" on the current player instance. Normal spawns
        /// show the first and hide the second, and the fever spawn does the reverse.
        /// </summary>
        public GameObject normalBall;
        public GameObject feverBall;
        public GameObject fevereffect;
        public Animator levelCanvasAnimator;
        public GameObject clickButton;
        public Transform ballObject;
        /// <summary>
        /// Current player instance. Every spawn method destroys it and replaces it with a fresh
        /// copy of the saved ball prefab.
        /// </summary>
        public GameObject createdPlayer;
        public GameObject playerGameObject;
        public Transform playerParentGameObject;
        public GameObject gameMidHelixObject;
        public GameObject gameSwoopObject;
        /// <summary>
        /// Every spawned piece, start object and end object is parented here, while the children of
        /// parentRotateParentTransform are what gets destroyed before a rebuild.
        /// </summary>
        public GameObject parentRotate;
        public Transform parentRotateParentTransform;
        /// <summary>
        /// Horizontal position given to every placed piece and end object.
        /// </summary>
        private float xPositionElement;
        /// <summary>
        /// The current layout, one obstacle code per step. Generatelevel, GenerateFireModeLevel and
        /// GenerateTestlevel refill it, and RestartLevel replays it without drawing new codes.
        /// </summary>
        private List<GeneratedLevel> generatedLevel = new List<GeneratedLevel>();
        public GameObject gameStartObject;
        public GameObject level_ground_0_empty;
        public GameObject level_ground_1;
        public GameObject level_ground_2_with_1_star;
        public GameObject level_ground_2_with_1_star_float;
        public GameObject level_ground_3_with_2_star;
        public GameObject level_ground_4_with_3_star;
        public GameObject level_ground_5_with_blue_star;
        public GameObject level_ground_moving;
        public GameObject level_ground_moving_scaling;
        public GameObject level_ground_breakable;
        public GameObject level_ground_jumpad;
        public GameObject level_enemy_static;
        public GameObject level_enemy_moving_scaling;

        public GameObject feverModeStartObject;
        public GameObject feverModeEndObject;
        public GameObject level_feverModeStars;
        public GameObject winParticles;
        public GameObject gameEndObject;
        /// <summary>
        /// Code being chosen and the code chosen for the step before it. The neighbour rules in
        /// Generatelevel compare this pair.
        /// </summary>
        private int random;
        public GameObject rotateManager;
        private int previousRandom;
        /// <summary>
        /// Placement cursor: each step climbs yPositionIncrease and turns by rotateAngle about Y.
        /// From 3.1 and -10 the first piece sits at y 3.4 turned -10 degrees, and the second at y
        /// 3.7 turned -30.
        /// </summary>
        private float yPositionIncrease = 0.3f;
        private float previousYPosition = 3.1f;
        private float countHelixed = 120f;
        private float rotateAngle = -20f;
        private float rotateAngleStart = -10f;

        /// <summary>
        /// Index of the last accepted code 8 and whether one exists yet. Generatelevel uses them to
        /// keep two code-8 groups more than 36 steps apart.
        /// </summary>
        private int platform8;
        private bool spawnedplatform8;

        public Text currentLevelNumber;
        public GameObject doubleStarsRewardButton;
        public GameObject watchAdToContinue;
        public Text doubleStarsText;

        /// <summary>
        /// Set by DoubleReward and cleared by SetupNextLevel. While it is true, NextLevelSetup
        /// neither counts toward nor shows an interstitial.
        /// </summary>
        public bool watchedRewardAd;
        /// <summary>
        /// Score captured by SetupCompletedLevel, which DoubleReward doubles from.
        /// </summary>
        public float pointsToDouble;

  
        /// <summary>
        /// Completed levels between interstitials, loaded from PlayerPrefs on each NextLevelSetup
        /// call. adsCounter counts completed levels toward it.
        /// </summary>
        public int adsShowAdCounter = 1;
        public int adsCounter;
        /// <summary>
        /// Checked by PlayerDied before it offers the continue button. Start and Generatelevel
        /// reset it to false.
        /// </summary>
        public bool playerdied;

        // Start is called before the first frame update
        void Start()
        {
            levelCanvasAnimator.SetTrigger("start");

            // Builds the tower and spawns the player before the saved fever limit is loaded below.
            // Nothing on that path reads sliderFeverPowerMax.
            SetupGameNow();
            clickButton.SetActive(false);
            // Jumping stays off until WaitCountDown turns it back on 1.2 seconds later.
            // SetupStartGameObject has already started one countdown, and both set the same flag.
            GameManager._theGamemanagerInstance.allowJump = false;
            // GetFloat returns 0 for a missing key, so a first launch reads 0, and the check below
            // raises it to 10 and saves it.
            sliderFeverPowerMax = PlayerPrefs.GetFloat("sliderFeverPowerMax");
            StartCoroutine("WaitCountDown");

            if(sliderFeverPowerMax < 10)
            {
                sliderFeverPowerMax = 10;
                PlayerPrefs.SetFloat("sliderFeverPowerMax", 10);
            }

            // Starts at 1 on every scene load. With a frequency of 3, the first interstitial check
            // matches on the second completed level (1 becomes 2, then 2 becomes 3).
            adsCounter = 1;
            playerdied = false;

            

            // The slider shows a 0 to 1 fraction: 4 points against a limit of 12 shows 0.33.
            feeverPowerSlider.value = currentFeverPower / sliderFeverPowerMax;

        }

        public void ContinueGameAfterDeath()
        {
            // Only fires the animator trigger. ContinueAfterDeath also restores jumping, time
            // scale and the buttons.
            levelCanvasAnimator.SetTrigger("continue");
        }

        public void SetupFeverPowerUpSlider()
        {
            // With a limit of 10, the ninth call prepares the player for fever. The tenth call
            // sets the count to 0, builds the fever tower and raises the limit to 11.
            currentFeverPower = currentFeverPower + 1;
            feeverPowerSlider.value = currentFeverPower / sliderFeverPowerMax;

            // Matches once per cycle, on the point just before the limit, because the count moves
            // up by whole steps from 0.
            if (currentFeverPower == sliderFeverPowerMax - 1)
            {
                createdPlayer.GetComponent<PrepareForFeaverMode>().PrepareForFever();
            }

            if (currentFeverPower >= sliderFeverPowerMax)
            {
                currentFeverPower = 0;
                feeverPowerSlider.value = currentFeverPower;
                // The fever tower is built before the limit grows, so only the next cycle needs
                // the extra point.
                GenerateFireModeLevel();
                sliderFeverPowerMax++;
                // From 10 it takes 15 fever runs to reach this ceiling of 25.
                if (sliderFeverPowerMax > 25)
                {
                    sliderFeverPowerMax = 25;

                }
                // Saved so that the next session's Start begins from the grown limit.
                PlayerPrefs.SetFloat("sliderFeverPowerMax", sliderFeverPowerMax);
            }
        }

        // Update is called once per frame
        void Update()
        {
        }
        IEnumerator WaitCountDownparticles()
        {
            // WaitForSeconds runs on scaled time, so while PlayerDied holds timeScale at 0 this
            // wait and the one below are paused.
            yield return new WaitForSeconds(3f);
            winParticles.SetActive(false);
        }

        IEnumerator WaitCountDown()
        {
            yield return new WaitForSeconds(1.2f);
            // Callers set allowJump false and then start this coroutine, which gives a 1.2-second
            // pause before the ball can jump.
            GameManager._theGamemanagerInstance.allowJump = true;
        }


        public void SetupGameNow()
        {

            // Order matters here: SetupStartGameObject resets the cursor and places the start
            // object, and Generatelevel then stacks its pieces from that reset cursor.
            fireMode = false;
            fevereffect.SetActive(false);

            _skyboxSetup.SetSkyBox();

            timeForlevel = 30;
            // Destroy takes effect at the end of the frame, so the old pieces still exist while
            // the new tower is built in this same call.
            foreach (Transform children in parentRotateParentTransform)
            {
                Destroy(children.gameObject);
            }
            
            SetupStartGameObject();
            
            
            Generatelevel();

            currentLevel.text = GameManager._theGamemanagerInstance.playerLevel.ToString();
            // Reports a progression start under the name "game" on every setup, including the
            // first one from Start.
            GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GAProgressionStatus.Start, "game");

            enteringEnd = false;
            // Restores normal time in case a death screen left it at 0.
            Time.timeScale = 1;
        }

        public void InstantiatePlayer()
        {
            // Spawns the saved ball at the fixed start point. Any existing instance is destroyed
            // first, and only the debug message differs when none exists.
            if (createdPlayer != null)
            {
                GameManager._theGamemanagerInstance._debugManager.DebugMe(" Debug: ima playera ");
                Destroy(createdPlayer);
            }
            else
            {
                GameManager._theGamemanagerInstance._debugManager.DebugMe(" Debug: nema playera ");
            }
            playerGameObject = gameBalls[PlayerPrefs.GetInt("gameBalls")];
            // The start position is fixed, so a spawn always begins at the bottom of the tower,
            // whatever the previous ball's position was.
            createdPlayer = Instantiate(playerGameObject, new Vector3(0, 1.8f, -1.654f), Quaternion.Euler(0, 0, 0));

            virtualCamera = virtualCamera.GetComponent<CinemachineVirtualCamera>();
            fiverModevirtualCamera = fiverModevirtualCamera.GetComponent<CinemachineVirtualCamera>();
            endfocusVirtualCamera = endfocusVirtualCamera.GetComponent<CinemachineVirtualCamera>();

            // All three Follow targets are reassigned, so switching the live camera later needs no
            // new target.
            virtualCamera.Follow = createdPlayer.transform;
            fiverModevirtualCamera.Follow = createdPlayer.transform;
            endfocusVirtualCamera.Follow = createdPlayer.transform;
            // Jump strength for normal play. The fever spawn uses 10 instead.
            createdPlayer.GetComponent<Jump>().jumpValue = 8;

            // Transform.Find returns null when no child has that name, so a ball prefab without
            // children named "ball" and "Feverball" throws on the .gameObject access.
            normalBall = createdPlayer.transform.Find("ball").gameObject;
            feverBall = createdPlayer.transform.Find("Feverball").gameObject;

            normalBall.SetActive(true);
            feverBall.SetActive(false);

            // Shows the level number from GameManager on the level display.
            currentLevelNumber.text = GameManager._theGamemanagerInstance.playerLevel.ToString();
        }

        public void ReplaceInstantiatePlayer()
        {
            // Swaps the ball for the saved prefab while keeping the old ball's position and
            // rotation. createdPlayer must exist here, because its transform is read before the
            // null check below.
            Vector3 pos = createdPlayer.transform.position;
            Quaternion rot = createdPlayer.transform.rotation;
            if (createdPlayer != null)
            {
                Destroy(createdPlayer);
            }
            else
            {
                
            }
            playerGameObject = gameBalls[PlayerPrefs.GetInt("gameBalls")];
            // Unlike InstantiatePlayer, the new ball appears where the old one was, so the current
            // climb is not lost.
            createdPlayer = Instantiate(playerGameObject, new Vector3(pos.x, pos.y, pos.z), rot);
           

            virtualCamera = virtualCamera.GetComponent<CinemachineVirtualCamera>();
            fiverModevirtualCamera = fiverModevirtualCamera.GetComponent<CinemachineVirtualCamera>();
            endfocusVirtualCamera = endfocusVirtualCamera.GetComponent<CinemachineVirtualCamera>();

            virtualCamera.Follow = createdPlayer.transform;
            fiverModevirtualCamera.Follow = createdPlayer.transform;
            endfocusVirtualCamera.Follow = createdPlayer.transform;
            // Resets to normal jump strength, so calling this during fever mode drops the fever
            // value of 10.
            createdPlayer.GetComponent<Jump>().jumpValue = 8;

            normalBall = createdPlayer.transform.Find("ball").gameObject;
            feverBall = createdPlayer.transform.Find("Feverball").gameObject;

            normalBall.SetActive(true);
            feverBall.SetActive(false);

            currentLevelNumber.text = GameManager._theGamemanagerInstance.playerLevel.ToString();
        }
        public void GenerateFireModeLevel()
        {
            
            // Replaces the normal tower with a fever tower made only of star pieces. The steps
            // are: show the fever canvas and skybox, respawn the player at the start, clear the
            // old pieces, reset the cursor, then stack the start object, stars and end object.
            GameManager._theGamemanagerInstance.feverModeGameCanvas.SetActive(true);
            _skyboxSetup.SetupFeverSkybox();

            fireMode = true;
            fiverModeCanvasObject.GetComponent<Animator>().SetTrigger("fevermode");
            GameManager._theGamemanagerInstance.allowJump = false;
            StartCoroutine("WaitCountDown");


            // Records the fever activation as a design event before any rebuilding starts.
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("game:powerup:firemode");

            if (createdPlayer != null)
            {
                GameManager._theGamemanagerInstance._debugManager.DebugMe(" Debug: ima playera ");
                Destroy(createdPlayer);
            }
            else
            {
                GameManager._theGamemanagerInstance._debugManager.DebugMe(" Debug: nema playera ");
            }
            playerGameObject = gameBalls[PlayerPrefs.GetInt("gameBalls")];
            // The ball restarts at the fixed start point, the same spot InstantiatePlayer uses.
            createdPlayer = Instantiate(playerGameObject, new Vector3(0, 1.8f, -1.654f), Quaternion.Euler(0, 0, 0));


            virtualCamera = virtualCamera.GetComponent<CinemachineVirtualCamera>();
            fiverModevirtualCamera = fiverModevirtualCamera.GetComponent<CinemachineVirtualCamera>();
            endfocusVirtualCamera = endfocusVirtualCamera.GetComponent<CinemachineVirtualCamera>();

            virtualCamera.Follow = createdPlayer.transform;
            fiverModevirtualCamera.Follow = createdPlayer.transform;
            endfocusVirtualCamera.Follow = createdPlayer.transform;

            normalBall = createdPlayer.transform.Find("ball").gameObject;
            feverBall = createdPlayer.transform.Find("Feverball").gameObject;

            // Fever play shows the fever ball and the fever effect, and hides the normal ball.
            normalBall.SetActive(false);
            feverBall.SetActive(true);
            fevereffect.SetActive(true);


            // Destruction is deferred to the end of the frame, so the old tower remains until the
            // fever pieces below have been created.
            foreach (Transform children in parentRotateParentTransform)
            {
                Destroy(children.gameObject);
            }

            // Stronger jump for fever mode. Normal spawns set 8.
            createdPlayer.GetComponent<Jump>().jumpValue = 10;

            Handheld.Vibrate();
            // These reset steps match SetupStartGameObject. That method is not called here because
            // it would spawn a second player and place the normal start object.
            parentRotateParentTransform.transform.rotation = Quaternion.EulerAngles(0, 0, 0);
            rotateManager.GetComponent<ClickerManager>().ResetAngleTo0();

            previousYPosition = 3.1f;
            rotateAngle = -20f;
            rotateAngleStart = -10;

            // Fever start object at the origin, turned 10 degrees, matching the normal start
            // object.
            GameObject startObject = Instantiate(feverModeStartObject, new Vector3(0, 0, 0), Quaternion.Euler(0, 10f, 0));
            startObject.transform.parent = parentRotate.transform;
            startObject.SetActive(true);

            // Replaces the stored layout, so a RestartLevel after this point rebuilds from these
            // fever codes.
            generatedLevel.Clear();
            // Piece count: level 3 gives 13 pieces, and level 50 or above is held at 60.
            int obstaclesLevel = GameManager._theGamemanagerInstance.playerLevel + 10;
            if (obstaclesLevel > 60)
            {
                obstaclesLevel = 60;
            }

            for (int i = 0; i < obstaclesLevel; i++)
            {
                // Every entry is code 0, which the switch below turns into level_feverModeStars.
                random = 0;
                generatedLevel.Add(new GeneratedLevel(random));
            }


            for (int i = 0; i < generatedLevel.Count; i++)
            {

                // The climb is applied before placing, so the first star sits at 3.4, one step
                // above the reset height of 3.1.
                previousYPosition = previousYPosition + yPositionIncrease;
                switch (generatedLevel[i].obstacle)
                {
                    case 0:
                        GameObject createdLevelGroup2 = Instantiate(level_feverModeStars, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup2.transform.parent = parentRotate.transform;
                        createdLevelGroup2.SetActive(true);
                        break;
                }

                rotateAngleStart = rotateAngleStart + rotateAngle;
                if (rotateAngleStart == -360)
                {
                    rotateAngleStart = 0;
                }
            }

            previousYPosition = previousYPosition + yPositionIncrease;
            // End object goes one step above the last star, using the rotation the loop left
            // behind.
            GameObject endObject = Instantiate(feverModeEndObject, new Vector3(xPositionElement, previousYPosition, 0), Quaternion.Euler(0, rotateAngleStart, 0f));
            endObject.transform.parent = parentRotate.transform;
            endObject.SetActive(true);

            // Jumping is switched on right away at the end of the build.
            GameManager._theGamemanagerInstance.allowJump = true;

        }
        public void SetupStartGameObject()
        {
            // Resets the tower rotation and cursor, places the start object and spawns the player.
            // Callers must destroy the old pieces themselves first, because this method only adds.
            parentRotateParentTransform.transform.rotation = Quaternion.EulerAngles(0, 0, 0);
            rotateManager.GetComponent<ClickerManager>().ResetAngleTo0();
            GameManager._theGamemanagerInstance.allowJump = false;

            // Cursor reset: Generatelevel and RestartLevel place their first piece at y 3.4,
            // turned -10 degrees, from these values.
            previousYPosition = 3.1f;
            rotateAngle = -20f;
            rotateAngleStart = -10;

            // Start object sits at the origin, turned 10 degrees, below the first piece at 3.4.
            GameObject startObject = Instantiate(gameStartObject, new Vector3(0, 0, 0), Quaternion.Euler(0, 10f, 0));
            startObject.transform.parent = parentRotate.transform;
            startObject.SetActive(true);

            InstantiatePlayer();

            StartCoroutine("WaitCountDown");
            // Hides winParticles three seconds of scaled time after setup.
            StartCoroutine("WaitCountDownparticles");
        }
        public void PlayerDied()
        {
            // The background object is shown but its Button is disabled. ContinueAfterDeath,
            // SetupNextLevel and RestartLevel each enable it again.
            GameManager._theGamemanagerInstance.backgroundAnimations.SetActive(true);
            GameManager._theGamemanagerInstance.backgroundAnimations.GetComponent<Button>().enabled = false;

            // The continue offer appears only when a rewarded video is available and playerdied is
            // false. If a video is available but playerdied is true, the button keeps whatever
            // state it already had.
            if (IronSource.Agent.isRewardedVideoAvailable())
            {
                if (!playerdied)
                {
                    watchAdToContinue.SetActive(true);

                }
            }
            else
            {
                watchAdToContinue.SetActive(false);
            }
            levelCanvasAnimator.SetTrigger("end");
            GameManager._theGamemanagerInstance.allowJump = false;
            GameManager._theGamemanagerInstance.gameStarted = false;
            clickButton.SetActive(false);
            // Freezes physics, animation on scaled time and the scaled waits in this class.
            // ContinueAfterDeath, SetupGameNow and RestartLevel set it back to 1.
            Time.timeScale = 0;

            
        }

        public void ContinueAfterDeath()
        {
            // Resumes the round in place after PlayerDied, undoing its changes without rebuilding
            // the tower or respawning the ball.
            levelCanvasAnimator.SetTrigger("continue");
            GameManager._theGamemanagerInstance.allowJump = true;
            GameManager._theGamemanagerInstance.gameStarted = true;
            clickButton.SetActive(true);
            Time.timeScale = 1;

            GameManager._theGamemanagerInstance.backgroundAnimations.GetComponent<Button>().enabled = true;

        }

        /// <summary>
        /// The double-stars button: plays the rewarded video and doubles the stars kept in
        /// pointsToDouble. NextLevelSetup shows no interstitial after it.
        /// </summary>
        public void DoubleReward()
        {
            // The score is doubled in the same call that starts the video.
            IronSource.Agent.showRewardedVideo();
            watchedRewardAd = true;
            // The double is computed from pointsToDouble, not from the current score, so a second
            // call keeps the same value: 15 stars give 30 each time.
            GameManager._theGamemanagerInstance.playerScore = pointsToDouble * 2;
            doubleStarsText.text = GameManager._theGamemanagerInstance.playerScore.ToString();
            doubleStarsRewardButton.SetActive(false);
        }

        public void SetupCompletedLevel()
        {
            // Must run before DoubleReward, because it stores the score that DoubleReward doubles.
            // The double-stars button shows only when a rewarded video is available.
            if (IronSource.Agent.isRewardedVideoAvailable())
            {
                    doubleStarsRewardButton.SetActive(true);
                
            }
            else
            {
                doubleStarsRewardButton.SetActive(false);
            }
            pointsToDouble = GameManager._theGamemanagerInstance.playerScore;

            doubleStarsText.text = GameManager._theGamemanagerInstance.playerScore.ToString();

            // The continue-ad object is shown here whatever the ad availability.
            watchAdToContinue.SetActive(true);
        }

        public void NextLevelSetup()
        {
            // Tournaments and normal play read separate frequency keys.
            if (GameManager._theGamemanagerInstance.tournamentActive)
            {
                adsShowAdCounter = PlayerPrefs.GetInt("tournamentFrequency");
            }
            else
            {
                adsShowAdCounter = PlayerPrefs.GetInt("interstitialFrequency");
            }
            // A missing key reads as 0, which becomes 1, so a completed level then counts as an
            // interstitial slot every time.
            if(adsShowAdCounter == 0)
            {
                adsShowAdCounter = 1;
            }

            // Because of this wrap, the counter is between 1 and 6 after the increment below, so
            // only frequencies from 1 to 6 can be matched.
            if(adsCounter > 5)
            {
                adsCounter = 0;
            }
            // A level finished after DoubleReward skips both the count and the interstitial.
            if (watchedRewardAd)
            {
                SetupNextLevel();
            }
            else
            {
                adsCounter = adsCounter + 1;
                if (adsCounter == adsShowAdCounter)
                {
                    // When the ad is not ready, the counter is left at the matched value. The next
                    // match then comes only after the counter passes 5, wraps to 0 and climbs
                    // again.
                    if (IronSource.Agent.isInterstitialReady())
                    {
                        GameManager._theGamemanagerInstance._adsMangaer.ShowIntertistial();
                        adsCounter = 0;
                    }

                    SetupNextLevel();
                }
                else
                {
                    SetupNextLevel();
                }
            }
        }

        public void SetupNextLevel()
        {
            
            // Resumes play on the tower that already exists; it builds no new pieces itself. Note
            // that it shows GameManager's clickButton, not this component's field.
            GameManager._theGamemanagerInstance.backgroundAnimations.SetActive(true);
            GameManager._theGamemanagerInstance.backgroundAnimations.GetComponent<Button>().enabled = true;


            levelCanvasAnimator.SetTrigger("continue");
            GameManager._theGamemanagerInstance.allowJump = true;
            GameManager._theGamemanagerInstance.gameStarted = true;
            GameManager._theGamemanagerInstance.clickButton.SetActive(true);

            GameManager._theGamemanagerInstance.backgroundAnimations.GetComponent<Button>().enabled = true;
            // Cleared here, so the reward skip in NextLevelSetup applies to one level only.
            watchedRewardAd = false;
        }

        public void RestartLevel()
        {
            GameManager._theGamemanagerInstance.backgroundAnimations.SetActive(true);
            GameManager._theGamemanagerInstance.backgroundAnimations.GetComponent<Button>().enabled = true;
            // Score goes back to 0 before the rebuild, and the failed-level events are sent to
            // both analytics services.
            GameManager._theGamemanagerInstance.playerScore = 0;
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("game:level:restart");
            levelCanvasAnimator.SetTrigger("continue");
            GameManager._theGamemanagerInstance._facebookManager.LogLevelfailedEvent();
            // Jumping stays off until the countdown ends. SetupStartGameObject below starts a
            // second countdown that sets the same flag.
            GameManager._theGamemanagerInstance.allowJump = false;
            Time.timeScale = 1;
            GameManager._theGamemanagerInstance.gameStarted = true;
            clickButton.SetActive(false);
            StartCoroutine("WaitCountDown");
            timeForlevel = 30;
            // The old pieces are queued for destruction at the end of the frame, before the replay
            // adds new ones.
            foreach (Transform children in parentRotateParentTransform)
            {
                Destroy(children.gameObject);
            }

            // Also spawns a fresh player and resets the cursor. The three assignments after it set
            // those same values again.
            SetupStartGameObject();


            previousYPosition = 3.1f;
            rotateAngle = -20f;
            rotateAngleStart = -10;

            // Moves the player parent object to a fixed point near the ball's start position.
            playerParentGameObject.transform.position = new Vector3(.4f, 1.8f, -1.653f);

            // Replays generatedLevel as stored, without drawing new codes, so a restart rebuilds
            // the exact layout that was last generated.
            for (int i = 0; i < generatedLevel.Count; i++)
            {
               
                previousYPosition = previousYPosition + yPositionIncrease;
                switch (generatedLevel[i].obstacle)
                {
                    case 0:
                        GameObject createdLevelGroup19 = Instantiate(level_ground_0_empty, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup19.transform.parent = parentRotate.transform;
                        createdLevelGroup19.SetActive(true);
                        break;
                    case 1:
                        GameObject createdLevelGroup = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup.transform.parent = parentRotate.transform;
                        createdLevelGroup.SetActive(true);

                        break;
                    case 2:
                        GameObject createdLevelGroup2 = Instantiate(level_ground_2_with_1_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup2.transform.parent = parentRotate.transform;
                        createdLevelGroup2.SetActive(true);

                        break;
                    case 3:
                        GameObject createdLevelGroup7 = Instantiate(level_ground_2_with_1_star_float, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup7.transform.parent = parentRotate.transform;
                        createdLevelGroup7.SetActive(true);

                        break;
                    case 4:
                        GameObject createdLevelGroup3 = Instantiate(level_ground_3_with_2_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup3.transform.parent = parentRotate.transform;
                        createdLevelGroup3.SetActive(true);

                        break;
                    case 5:
                        GameObject createdLevelGroup4 = Instantiate(level_ground_4_with_3_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup4.transform.parent = parentRotate.transform;
                        createdLevelGroup4.SetActive(true);

                        break;
                    case 6:
                        GameObject createdLevelGroup5 = Instantiate(level_ground_5_with_blue_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup5.transform.parent = parentRotate.transform;
                        createdLevelGroup5.SetActive(true);

                        break;
                    case 7:
                        GameObject createdLevelGroup6 = Instantiate(level_ground_moving, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup6.transform.parent = parentRotate.transform;
                        createdLevelGroup6.SetActive(true);

                        break;
                    case 8:
                        // Code 8 lays three plain pieces at one height, each turned 20 degrees
                        // further than the last. The turn made after the switch then adds one
                        // more.
                        for (int j = 0; j < 3; j++)
                        {
                            GameObject createdLevelGroup11 = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                            createdLevelGroup11.transform.parent = parentRotate.transform;
                            createdLevelGroup11.SetActive(true);
                            rotateAngleStart = rotateAngleStart + rotateAngle;
                            if (rotateAngleStart == -360)
                            {
                                rotateAngleStart = 0;
                            }
                        }
                        break;
                    case 9: //break platform
                        GameObject createdLevelGroup10 = Instantiate(level_ground_breakable, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup10.transform.parent = parentRotate.transform;
                        createdLevelGroup10.SetActive(true);

                        break;
                    case 10:
                        GameObject createdLevelGroup11d = Instantiate(level_ground_jumpad, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup11d.transform.parent = parentRotate.transform;
                        createdLevelGroup11d.SetActive(true);
                        // A jump pad lifts the cursor by an extra 5, so the next piece sits 5.3
                        // above it.
                        previousYPosition = previousYPosition + 5;

                        break;
                    case 11:
                        GameObject createdLevelGroup12 = Instantiate(level_enemy_static, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup12.transform.parent = parentRotate.transform;
                        createdLevelGroup12.SetActive(true);

                        break;
                    case 12:
                        GameObject createdLevelGroup13 = Instantiate(level_enemy_moving_scaling, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup13.transform.parent = parentRotate.transform;
                        createdLevelGroup13.SetActive(true);

                        break;
                    case 13:
                        GameObject createdLevelGroup14 = Instantiate(level_ground_moving_scaling, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup14.transform.parent = parentRotate.transform;
                        createdLevelGroup14.SetActive(true);

                        break;

                    // Any code without a case falls back to a plain level_ground_1 piece.
                    default:
                        GameObject createdLevelGroup21 = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup21.transform.parent = parentRotate.transform;
                        createdLevelGroup21.SetActive(true);
                        break;
                }

                rotateAngleStart = rotateAngleStart + rotateAngle;
                if (rotateAngleStart == -360)
                {
                    rotateAngleStart = 0;
                }
            }

            previousYPosition = previousYPosition + yPositionIncrease;
            // The closing piece goes one step above the last placed piece, using the rotation the
            // loop left behind.
            GameObject swop = Instantiate(gameSwoopObject, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
            swop.transform.parent = parentRotate.transform;
            swop.SetActive(true);
        }

        public void Generatelevel()
        {
            // The level number is appended to the event name, so level 7 logs "game:level:start7".
            GameAnalyticsSDK.GameAnalytics.NewDesignEvent("game:level:start" + GameManager._theGamemanagerInstance.playerLevel);
            // CheckTournament is called before tournamentActive is read below.
            GameManager._theGamemanagerInstance.CheckTournament();
            generatedLevel.Clear();
            // Code-8 spacing starts over with each new layout.
            spawnedplatform8 = false;


            playerdied = false;
            // Score is cleared when a new layout is drawn, not when it is replayed.
            GameManager._theGamemanagerInstance.playerScore = 0;
            // Piece count: level 3 gives 13 pieces. A tournament always gives 50, and the cap of
            // 100 is reached from level 90.
            int obstaclesLevel = GameManager._theGamemanagerInstance.playerLevel + 10;

            if (GameManager._theGamemanagerInstance.tournamentActive)
            {
                obstaclesLevel = 50;
                Debug.Log("turnir je aktivan aktiviram  broj obstacles " + obstaclesLevel);
            } else
            {
                Debug.Log("turnir nije aktivan aktiviram normalan broj prepreka " + obstaclesLevel);
            }
            if (obstaclesLevel > 100)
            {
                obstaclesLevel = 100;
            }

            // With previousRandom at 0 to begin with, the first step follows the rules for a
            // preceding code 0, so codes 0, 11 and 12 can't open a level.
            previousRandom = 0;
            for (int i = 0; i < obstaclesLevel; i++)
            {
                // Range's upper bound is exclusive, and each later test overrides the earlier
                // draw. Level 3 draws from 0 to 6, level 8 from 0 to 9, level 12 from 0 to 11, and
                // level 20 from 0 to 13.
                if (GameManager._theGamemanagerInstance.playerLevel < 6)
                {
                    random = UnityEngine.Random.Range(0, 7); //Lvl 1-5
                }
                if (GameManager._theGamemanagerInstance.playerLevel > 5)
                {
                    random = UnityEngine.Random.Range(0, 10);
                }
                if (GameManager._theGamemanagerInstance.playerLevel > 10)
                {
                    random = UnityEngine.Random.Range(0, 12);
                }
                if (GameManager._theGamemanagerInstance.playerLevel > 15)
                {
                    random = UnityEngine.Random.Range(0, 14);
                }

                // The neighbour rules run in order on the already rewritten value, so one draw can
                // change twice. After an 11, a drawn 11 becomes 6, and if fewer than 10 steps
                // remain the end rule turns it into 3.
                if (previousRandom == 0 && random == 0)
                {
                    random = 1;
                }

                if (previousRandom == 0 && random == 11)
                {
                    random = 4;
                }
                if (previousRandom == 11 && random == 11)
                {
                    random = 6;
                }
                if (previousRandom == 11 && random == 0)
                {
                    random = 1;
                }

                if (previousRandom == 12 && random == 12)
                {
                    random = 6;
                }
                if (previousRandom == 11 && random == 12)
                {
                    random = 3;
                }
                if (previousRandom == 12 && random == 11)
                {
                    random = 2;
                }
                if (previousRandom == 0 && random == 12)
                {
                    random = 6;
                }
                if (previousRandom == 12 && random == 0)
                {
                    random = 6;
                }
                if (previousRandom == 12 && random == 9)
                {
                    random = 6;
                }
                if (previousRandom == 8 && random == 8)
                {
                    random = 2;
                }
                if (previousRandom == 10 && random == 11)
                {
                    random = 2;
                }
                if (previousRandom == 10 && random == 12)
                {
                    random = 3;
                }
                // No jump pad in the first 10 steps; a drawn 10 there becomes 3.
                if (i < 10 && random == 10)
                {
                    random = 3;
                }
                if (previousRandom == 10 && random == 0)
                {
                    random = 4;
                }
                // Only one code 8 is allowed per 37 steps. An 8 at step 4 sets platform8 to 4, a
                // later 8 at step 30 (26 steps on) becomes 1, and an 8 at step 41 (37 on) is
                // accepted and becomes the new mark.
                if (random == 8)
                {
                    if (spawnedplatform8)
                    {
                        if (i - platform8 > 36)
                        {
                            spawnedplatform8 = false;
                        }
                        else
                        {
                            random = 1;
                        }
                    }
                    if (!spawnedplatform8)
                    {
                        spawnedplatform8 = true;
                        platform8 = i;
                    }
                }
                // Static enemies can't appear before step 5, and code 12 enemies can't appear
                // before step 10.
                if (i < 5 && random == 11)
                {
                    random = 1;
                }
                if (i < 10 && random == 12)
                {
                    random = 2;
                }
                // While fewer than 10 steps remain, code 6 is replaced by code 3. For 20 pieces,
                // that covers indices 11 to 19.
                if (obstaclesLevel - i < 10 && random == 6)
                {
                    random = 3;
                }
                // Applies at exactly level 5, after the near-end rule, so a code 6 produced here
                // stays a 6 even in the last steps.
                if (GameManager._theGamemanagerInstance.playerLevel == 5)
                {
                    if (random == 3 || random == 4 || random == 5 || random == 2)
                    {
                        random = 6;
                    }
                }
                // The final rewritten code, not the raw draw, is what the next step's rules
                // compare against.
                previousRandom = random;
                generatedLevel.Add(new GeneratedLevel(random));
            }


            // Stacks pieces from the cursor that SetupStartGameObject left, one step up and one
            // turn per code.
            for (int i = 0; i < generatedLevel.Count; i++)
            {

                previousYPosition = previousYPosition + yPositionIncrease;
                switch (generatedLevel[i].obstacle)
                {
                    case 0:
                        GameObject createdLevelGroup19 = Instantiate(level_ground_0_empty, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup19.transform.parent = parentRotate.transform;
                        createdLevelGroup19.SetActive(true);
                        break;
                    case 1:
                        GameObject createdLevelGroup = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup.transform.parent = parentRotate.transform;
                        createdLevelGroup.SetActive(true);

                        break;
                    case 2:
                        GameObject createdLevelGroup2 = Instantiate(level_ground_2_with_1_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup2.transform.parent = parentRotate.transform;
                        createdLevelGroup2.SetActive(true);

                        break;
                    case 3:
                        GameObject createdLevelGroup7 = Instantiate(level_ground_2_with_1_star_float, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup7.transform.parent = parentRotate.transform;
                        createdLevelGroup7.SetActive(true);

                        break;
                    case 4:
                        GameObject createdLevelGroup3 = Instantiate(level_ground_3_with_2_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup3.transform.parent = parentRotate.transform;
                        createdLevelGroup3.SetActive(true);

                        break;
                    case 5:
                        GameObject createdLevelGroup4 = Instantiate(level_ground_4_with_3_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup4.transform.parent = parentRotate.transform;
                        createdLevelGroup4.SetActive(true);

                        break;
                    case 6:
                        GameObject createdLevelGroup5 = Instantiate(level_ground_5_with_blue_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup5.transform.parent = parentRotate.transform;
                        createdLevelGroup5.SetActive(true);

                        break;
                    case 7:
                        GameObject createdLevelGroup6 = Instantiate(level_ground_moving, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup6.transform.parent = parentRotate.transform;
                        createdLevelGroup6.SetActive(true);

                        break;
                    case 8:
                        // From a rotation of -10, the three pieces turn -10, -30 and -50. The loop
                        // leaves -70, and the turn after the switch moves the next piece to -90.
                        for (int j = 0; j < 3; j++)
                        {
                            GameObject createdLevelGroup11 = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                            createdLevelGroup11.transform.parent = parentRotate.transform;
                            createdLevelGroup11.SetActive(true);
                            rotateAngleStart = rotateAngleStart + rotateAngle;
                            if (rotateAngleStart == -360)
                            {
                                rotateAngleStart = 0;
                            }
                        }
                        break;
                    case 9: //break platform
                        GameObject createdLevelGroup10 = Instantiate(level_ground_breakable, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup10.transform.parent = parentRotate.transform;
                        createdLevelGroup10.SetActive(true);

                        break;
                    case 10:
                        GameObject createdLevelGroup11d = Instantiate(level_ground_jumpad, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup11d.transform.parent = parentRotate.transform;
                        createdLevelGroup11d.SetActive(true);
                        // The extra 5 is added after placing, so only the pieces above the jump
                        // pad are lifted.
                        previousYPosition = previousYPosition + 5;

                        break;
                    case 11:
                        GameObject createdLevelGroup12 = Instantiate(level_enemy_static, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup12.transform.parent = parentRotate.transform;
                        createdLevelGroup12.SetActive(true);

                        break;
                    case 12:
                        GameObject createdLevelGroup13 = Instantiate(level_enemy_moving_scaling, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup13.transform.parent = parentRotate.transform;
                        createdLevelGroup13.SetActive(true);

                        break;
                    case 13:
                        GameObject createdLevelGroup14 = Instantiate(level_ground_moving_scaling, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup14.transform.parent = parentRotate.transform;
                        createdLevelGroup14.SetActive(true);

                        break;

                    // Codes outside 0 to 13 can't be drawn above, but any that appear would place
                    // plain ground.
                    default:
                        GameObject createdLevelGroup20 = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup20.transform.parent = parentRotate.transform;
                        createdLevelGroup20.SetActive(true);
                        break;
                }

                rotateAngleStart = rotateAngleStart + rotateAngle;
                if (rotateAngleStart == -360)
                {
                    rotateAngleStart = 0;
                }
            }

            // The closing piece sits one step above the last piece placed.
            previousYPosition = previousYPosition + yPositionIncrease;
            GameObject swop = Instantiate(gameSwoopObject, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
            swop.transform.parent = parentRotate.transform;
            swop.SetActive(true);
        }

        /// <summary>
        /// Fills a fixed layout that holds each obstacle code from 1 to 13 except 12, plus plain
        /// filler. It sets the fever counter to 8 of 10, then hands off to RestartLevel, which
        /// clears the tower and rebuilds from this list.
        /// </summary>
        public void GenerateTestlevel()
        {
            // Saves the fever limit of 10 and a fever power of 8, the values set in memory below,
            // so the test level starts two points short of fever mode.
            PlayerPrefs.SetFloat("sliderFeverPowerMax", 10);
            PlayerPrefs.SetFloat("currentFeverPower", 8);
            sliderFeverPowerMax = 10;
            currentFeverPower= 8;
            feeverPowerSlider.value = currentFeverPower / sliderFeverPowerMax;
            // The list is cleared before the fixed codes are added, so nothing from the last
            // generated level remains.
            generatedLevel.Clear();
            spawnedplatform8 = false;
            generatedLevel.Add(new GeneratedLevel(1));
            generatedLevel.Add(new GeneratedLevel(2));
            generatedLevel.Add(new GeneratedLevel(3));
            generatedLevel.Add(new GeneratedLevel(4));
            generatedLevel.Add(new GeneratedLevel(5));
            generatedLevel.Add(new GeneratedLevel(6));
            generatedLevel.Add(new GeneratedLevel(7));
            generatedLevel.Add(new GeneratedLevel(8));
            generatedLevel.Add(new GeneratedLevel(9));
           
            
            // Jump pad at step 9, after which the pieces above it are lifted by 5.
            generatedLevel.Add(new GeneratedLevel(10));
            generatedLevel.Add(new GeneratedLevel(1));
            generatedLevel.Add(new GeneratedLevel(11)); // enemyStatic
            generatedLevel.Add(new GeneratedLevel(13)); // MovingScaling
            generatedLevel.Add(new GeneratedLevel(6));
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 
            generatedLevel.Add(new GeneratedLevel(1)); 


            // Builds the test tower from the current cursor, which this method does not reset
            // first.
            for (int i = 0; i < generatedLevel.Count; i++)
            {
               
                previousYPosition = previousYPosition + yPositionIncrease;
                switch (generatedLevel[i].obstacle)
                {
                    case 0:
                        GameObject createdLevelGroup19 = Instantiate(level_ground_0_empty, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup19.transform.parent = parentRotate.transform;
                        createdLevelGroup19.SetActive(true);
                        break;
                    case 1:
                        GameObject createdLevelGroup = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup.transform.parent = parentRotate.transform;
                        createdLevelGroup.SetActive(true);

                        break;
                    case 2:
                        GameObject createdLevelGroup2 = Instantiate(level_ground_2_with_1_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup2.transform.parent = parentRotate.transform;
                        createdLevelGroup2.SetActive(true);

                        break;
                    case 3:
                        GameObject createdLevelGroup7 = Instantiate(level_ground_2_with_1_star_float, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup7.transform.parent = parentRotate.transform;
                        createdLevelGroup7.SetActive(true);

                        break;
                    case 4:
                        GameObject createdLevelGroup3 = Instantiate(level_ground_3_with_2_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup3.transform.parent = parentRotate.transform;
                        createdLevelGroup3.SetActive(true);

                        break;
                    case 5:
                        GameObject createdLevelGroup4 = Instantiate(level_ground_4_with_3_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup4.transform.parent = parentRotate.transform;
                        createdLevelGroup4.SetActive(true);

                        break;
                    case 6:
                        GameObject createdLevelGroup5 = Instantiate(level_ground_5_with_blue_star, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup5.transform.parent = parentRotate.transform;
                        createdLevelGroup5.SetActive(true);

                        break;
                    case 7:
                        GameObject createdLevelGroup6 = Instantiate(level_ground_moving, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup6.transform.parent = parentRotate.transform;
                        createdLevelGroup6.SetActive(true);

                        break;
                    case 8:
                        // Three plain pieces share one height here, the same as in the other
                        // copies of this switch.
                        for (int j = 0; j < 3; j++)
                        {
                            GameObject createdLevelGroup11 = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                            createdLevelGroup11.transform.parent = parentRotate.transform;
                            createdLevelGroup11.SetActive(true);
                            rotateAngleStart = rotateAngleStart + rotateAngle;
                            if (rotateAngleStart == -360)
                            {
                                rotateAngleStart = 0;
                            }
                        }
                        break;
                    case 9: //break platform
                        GameObject createdLevelGroup10 = Instantiate(level_ground_breakable, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup10.transform.parent = parentRotate.transform;
                        createdLevelGroup10.SetActive(true);

                        break;
                    case 10:
                        GameObject createdLevelGroup11d = Instantiate(level_ground_jumpad, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup11d.transform.parent = parentRotate.transform;
                        createdLevelGroup11d.SetActive(true);
                        // Lifts every later test piece by 5, as in Generatelevel.
                        previousYPosition = previousYPosition + 5;

                        break;
                    case 11:
                        GameObject createdLevelGroup12 = Instantiate(level_enemy_static, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup12.transform.parent = parentRotate.transform;
                        createdLevelGroup12.SetActive(true);

                        break;
                    case 12:
                        GameObject createdLevelGroup13 = Instantiate(level_enemy_moving_scaling, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup13.transform.parent = parentRotate.transform;
                        createdLevelGroup13.SetActive(true);

                        break;
                    case 13:
                        GameObject createdLevelGroup14 = Instantiate(level_ground_moving_scaling, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup14.transform.parent = parentRotate.transform;
                        createdLevelGroup14.SetActive(true);

                        break;

                    default:
                        GameObject createdLevelGroup20 = Instantiate(level_ground_1, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
                        createdLevelGroup20.transform.parent = parentRotate.transform;
                        createdLevelGroup20.SetActive(true);
                        break;
                }

                rotateAngleStart = rotateAngleStart + rotateAngle;
                if (rotateAngleStart == -360)
                {
                    rotateAngleStart = 0;
                }
            }

            previousYPosition = previousYPosition + yPositionIncrease;
            // Closing piece for the test tower, one step above the last piece.
            GameObject swop = Instantiate(gameSwoopObject, new Vector3(xPositionElement, previousYPosition, 0f), Quaternion.Euler(0, rotateAngleStart, 0));
            swop.transform.parent = parentRotate.transform;
            swop.SetActive(true);
            // RestartLevel also zeroes the score, restores time scale and starts the jump
            // countdown, so the test run begins the same way a normal restart does.
            RestartLevel();
            
        }
    }
}
