/*
 * Runs the game's three states and the two boss fights from one scene object. SetGameManagerState
 * or StartGamePlay stores GMState and then runs UpdateGameManagerState, which switches the UI, the
 * spawner schedules and the saved values for that state. The GameOver case queues a return to
 * Opening three seconds later. Each frame, Update checks the score: crossing a boss threshold
 * stops spawning, clears enemies and shows a warning, and seven seconds later ShowBoss or
 * ShowBoss2 spawns the boss. Once that boss object is gone, Update restarts the spawners; the
 * Detect and CheckActive flags that link these steps are reset on game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {
    public GameObject playButton;

    public GameObject HighScoreButton;

    public Text HighScoreText;
    public GameObject HigScorePanel;

    public GameObject playerShip;
    public GameObject BulletPosition03;
    public GameObject LaserBeam;

    public GameObject SilverStarPointsSpawner;
    public GameObject enemySpawner;
    public GameObject enemySpawner2;
    public GameObject enemySpawner3;
    public GameObject enemyAssaultSpawner;

    public GameObject BattleShipSpawner;
    public GameObject OrangeSpawner;

    public GameObject powerUpSpawner;
    public GameObject enemtDoomTrio;

    public GameObject GameOverGO;
    public GameObject scoreUITextGO;
    public GameObject TimeCounterGO;
    public GameObject TitleNameGO;
    public GameObject ShootButton;
    public GameObject BombButton;
    public GameObject LaserBeamButton;

    public GameObject JoystickGO;
    public GameObject JoyStickStick;
    public GameObject ButtonToPause;
    public GameObject ButtontoResume;
    public GameObject PauseDisplay;

    public GameObject MissileButton;
    public GameObject MissileOrb;

    public GameObject BombRelatedObject;
    public GameObject WarningText;
    public GameObject WarningPanel;
    private GameObject warning;
    public GameObject BossShip;
    public GameObject RotationBoss;
    /// <summary>
    /// True from the moment ShowBoss spawns the first boss until Update sees BossFight destroyed
    /// and restarts the spawners.
    /// </summary>
    private bool CheckActiveBoss;
    private bool CheckActiveBoss2;
    /// <summary>
    /// Holds the BossShip instance. Unity's == reports a destroyed object as null, and Update
    /// relies on that to detect the boss's defeat.
    /// </summary>
    private GameObject BossFight;
    private GameObject BossFight2;
    /// <summary>
    /// Set by WarningSound and again by ShowBoss, so the first boss sequence starts at most once
    /// per run; only Start and the GameOver case clear it.
    /// </summary>
    private bool DetectBossOnce;
    private bool DetectBoss2Once;
    public GameObject BackgroundMusicManager;
    public GameObject WarningSoundObject;
    private int ScoreToSave;

    private bool pause = false;

    /// <summary>
    /// Static, so it can be reached without a GameManager reference. Start and the Opening case set
    /// it true, and the Gameplay case sets it false.
    /// </summary>
    public static bool ADtoLoad = false;
    public GameObject InterstitialObject;

    public static bool RewardedVideoToLoad = false;
    public GameObject RewardedVideoObject;
    public GameObject RewardedPanel;
    public GameObject RewardButton;
    public GameObject RewardText;
    public GameObject RewardTimerObject;
    /// <summary>
    /// Parsed from the RewardTimer string in PlayerPrefs, with "0" as the default; any nonzero
    /// value keeps the reward button disabled. A saved string that isn't numeric makes
    /// Convert.ToInt32 throw.
    /// </summary>
    public int timeLeft;

    public GameObject CharacterPanel;
    public GameObject CharacterButton;
    public GameObject LockSystem;
    public Text StarsText;
    /// <summary>
    /// Opening shows the title buttons, Gameplay is a run, and GameOver shows the end screen for
    /// three seconds before moving back to Opening.
    /// </summary>
    public enum GameManagerState
    {
        Opening,
        Gameplay,
        GameOver
    }

    /// <summary>
    /// Defaults to Opening, the first enum member. Start never calls UpdateGameManagerState, so the
    /// Opening case body does not run at launch.
    /// </summary>
    GameManagerState GMState;

    // Use this for initialization
    void Start () {
        pause = false;
        CheckActiveBoss = false;
        CheckActiveBoss2 = false;
        DetectBossOnce = false;
        DetectBoss2Once = false;

        // Matches the Opening state the game starts in, where both ad flags are also set true.
        ADtoLoad = true;

        RewardedVideoToLoad = true;
        // Same check as in the Opening case: a nonzero saved timer disables the reward button and
        // shows RewardText.
        timeLeft = System.Convert.ToInt32(PlayerPrefs.GetString("RewardTimer", "0"));
        if (timeLeft != 0)
        {
            RewardButton.GetComponent<Button>().interactable = false;
            RewardText.SetActive(true);
        }

        //necessary lock check
        LockSystem.GetComponent<LockSystem>().LockItem();
        LockSystem.GetComponent<LockSystem>().LockedBuster();
    }

    // Update is called once per frame
    void Update () {
        // The first boss triggers once the score reaches 40000 while under 200000. WarningSound
        // sets DetectBossOnce straight away, so this branch runs on a single frame only, not on
        // every frame of the 7 second warning.
        if (scoreUITextGO.GetComponent<GameScore>().Score >= 40000 && scoreUITextGO.GetComponent<GameScore>().Score <= 199999 && GMState == GameManagerState.Gameplay && DetectBossOnce == false)
        {
            // Only the five regular spawners are stopped here. The Gameplay case never schedules
            // BattleShipSpawner or OrangeSpawner; they start only after the first boss is
            // defeated.
            enemySpawner.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
            enemySpawner2.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
            enemySpawner3.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
            enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().UnscheduledEnemySpawner();
            enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().UnscheduledEnemySpawner();

            // Enemy bullets are removed at once, while ships and triad containers are destroyed
            // after a one-second delay.
            GameObject[] AllEnemyBullet = GameObject.FindGameObjectsWithTag("EnemyBulletTag");
            foreach (GameObject currentEB in AllEnemyBullet)
            {
                Destroy(currentEB);
            }

            GameObject[] ExistingEnemyShip = GameObject.FindGameObjectsWithTag("EnemyShipTag");
            foreach (GameObject tempEnemyShip in ExistingEnemyShip)
            {
                Destroy(tempEnemyShip,1f);
            }

            GameObject[] triadContainer = GameObject.FindGameObjectsWithTag("TriadContainer");
            foreach (GameObject tempTriad in triadContainer)
            {
                Destroy(tempTriad,1f);
            }

            WarningText.SetActive(true);
            WarningPanel.SetActive(true);
            WarningSound();
            // ShowBoss is called by name seven seconds later unless the GameOver case cancels it
            // first.
            Invoke("ShowBoss", 7f);
        }
        //For 2nd boss
        else if (scoreUITextGO.GetComponent<GameScore>().Score >= 150000 && scoreUITextGO.GetComponent<GameScore>().Score <= 499999 && GMState == GameManagerState.Gameplay && DetectBoss2Once == false)
        {
            // This branch is reached only when the first boss branch did not run this frame. For
            // example, a score of 160000 with DetectBossOnce still false takes the first branch;
            // on the next frame DetectBossOnce is true, so this branch starts if DetectBoss2Once
            // is false.
            enemySpawner.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
            enemySpawner2.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
            enemySpawner3.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
            enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().UnscheduledEnemySpawner();
            enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().UnscheduledEnemySpawner();
            // This stage also stops both battleship spawners, because they may have been restarted
            // when the first boss fell. OrangeSpawner carries a BattleShipSpawner component too.
            BattleShipSpawner.GetComponent<BattleShipSpawner>().UnscheduledEnemySpawner();
            OrangeSpawner.GetComponent<BattleShipSpawner>().UnscheduledEnemySpawner();

            GameObject[] AllEnemyBullet = GameObject.FindGameObjectsWithTag("EnemyBulletTag");
            foreach (GameObject currentEB in AllEnemyBullet)
            {
                Destroy(currentEB);
            }

            GameObject[] ExistingEnemyShip = GameObject.FindGameObjectsWithTag("EnemyShipTag");
            foreach (GameObject tempEnemyShip in ExistingEnemyShip)
            {
                Destroy(tempEnemyShip, 1f);
            }

            GameObject[] triadContainer = GameObject.FindGameObjectsWithTag("TriadContainer");
            foreach (GameObject tempTriad in triadContainer)
            {
                Destroy(tempTriad, 1f);
            }

            // Battleships exist only after the first boss, so they are cleared here but not in the
            // first boss branch.
            GameObject[] Battleship = GameObject.FindGameObjectsWithTag("BattleShipTag");
            foreach (GameObject tempBattleship in Battleship)
            {
                Destroy(tempBattleship, 1f);
            }

            WarningText.SetActive(true);
            WarningPanel.SetActive(true);
            WarningSound2();
            // ShowBoss2 is called by name after seven seconds, unless the GameOver case cancels it
            // first.
            Invoke("ShowBoss2", 7f);
        }

        // Fires on the first frame after the first boss object is destroyed. All seven spawners
        // restart, which is the first time the two battleship spawners are scheduled in a run.
        if (BossFight == null && CheckActiveBoss == true)
        {
            enemySpawner.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
            enemySpawner2.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
            enemySpawner3.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
            enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().ScheduledEnemySpawner();
            enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().ScheduledEnemySpawner();
            BattleShipSpawner.GetComponent<BattleShipSpawner>().ScheduledEnemySpawner();
            OrangeSpawner.GetComponent<BattleShipSpawner>().ScheduledEnemySpawner();

            // The MissileOrb appears at (0, 2), the same point where the boss was placed.
            GameObject temp = Instantiate(this.MissileOrb);
            temp.transform.position = new Vector2(0, 2.0f);

            // Clearing the flag stops this branch from rescheduling the spawners and dropping
            // another orb on every later frame.
            CheckActiveBoss = false;
        }
        else if (BossFight2 == null && CheckActiveBoss2 == true)
        {
            // Defeating the second boss restarts the same seven spawners but drops no MissileOrb.
            // Because of the else, this is checked only on frames when the first boss branch did
            // not fire.
            enemySpawner.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
            enemySpawner2.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
            enemySpawner3.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
            enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().ScheduledEnemySpawner();
            enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().ScheduledEnemySpawner();
            BattleShipSpawner.GetComponent<BattleShipSpawner>().ScheduledEnemySpawner();
            OrangeSpawner.GetComponent<BattleShipSpawner>().ScheduledEnemySpawner();

            CheckActiveBoss2 = false;
        }
    }


    /// <summary>
    /// Applies the side effects of the state already stored in GMState, so callers must set GMState
    /// before calling it.
    /// </summary>
    void UpdateGameManagerState()
    {
        switch (GMState)
        {
            case GameManagerState.Opening:

                Debug.Log(PlayerPrefs.GetInt("StarCurrency")+" currency");
                // Opening follows GameOver, so the score still on screen is the finished run's. It
                // is saved only if it beats the stored HighScore, which is 0 when none exists:
                // 52000 against 48000 is written, and 30000 is not.
                ScoreToSave = scoreUITextGO.GetComponent<GameScore>().Score;
                if (ScoreToSave > PlayerPrefs.GetInt("HighScore",0))
                {
                    PlayerPrefs.SetInt("HighScore", ScoreToSave);
                }
                GameOverGO.SetActive(false);
                TitleNameGO.SetActive(true);
                playButton.SetActive(true);
                HighScoreButton.SetActive(true);
                RewardButton.SetActive(true);
                CharacterButton.SetActive(true);
                // The saved RewardTimer is read again here, so a countdown that has ended leaves
                // the reward button enabled on the return to the title screen.
                timeLeft = System.Convert.ToInt32(PlayerPrefs.GetString("RewardTimer", "0"));
                if (timeLeft != 0)
                {
                    RewardButton.GetComponent<Button>().interactable = false;
                    RewardText.SetActive(true);
                }
                // The ad flags turn back on for the title screen and stay off for the whole run.
                ADtoLoad = true;
                RewardedVideoToLoad = true;

                enemySpawner.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
                enemySpawner2.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
                enemySpawner3.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
                enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().UnscheduledEnemySpawner();
                enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().UnscheduledEnemySpawner();
                BattleShipSpawner.GetComponent<BattleShipSpawner>().UnscheduledEnemySpawner();
                OrangeSpawner.GetComponent<BattleShipSpawner>().UnscheduledEnemySpawner();

                break;

            case GameManagerState.Gameplay:
                ADtoLoad = false;
                RewardedVideoToLoad = false;
                // Setting Score goes through the GameScore setter, which also redraws the text as
                // 0000000.
                scoreUITextGO.GetComponent<GameScore>().Score = 0;
                playButton.SetActive(false);
                HighScoreButton.SetActive(false);
                RewardButton.SetActive(false);
                RewardText.SetActive(false);
                CharacterButton.SetActive(false);
                TitleNameGO.SetActive(false);
                ShootButton.SetActive(true);
                BombButton.SetActive(true);
                JoystickGO.SetActive(true);
                ButtonToPause.SetActive(true);

                // The player and bomb are initialised before the spawners are scheduled for the
                // new run.
                playerShip.GetComponent<PlayerControl>().Init();
                BombRelatedObject.GetComponent<BombFeature>().Init();
                enemySpawner.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
                enemySpawner2.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
                enemySpawner3.GetComponent<EnemySpawner>().ScheduledEnemySpawner();
                enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().ScheduledEnemySpawner();
                enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().ScheduledEnemySpawner();

                // Silver stars, power-ups and the time counter run only during Gameplay; the
                // GameOver case unschedules or stops each of them.
                SilverStarPointsSpawner.GetComponent<SilverStarSpawner>().ScheduledSilverStarSpawner();
                powerUpSpawner.GetComponent<PowerUpSpawner>().ScheduledPowerUpSpawner();
                TimeCounterGO.GetComponent<TimeCounter>().StartTimeCounter();
                break;

            case GameManagerState.GameOver:
                // Shows the interstitial, then requests the next one so it is ready for the
                // following game over.
                InterstitialObject.GetComponent<AdScript2>().ShowDelayedInterstitial();
                InterstitialObject.GetComponent<AdScript2>().RequestNewInterstitial();

                // Caps lives at five when the run ends, so a MaxLives of 7 becomes 5 and a
                // MaxLives of 3 is left as it is.
                if (playerShip.GetComponent<PlayerControl>().MaxLives > 5)
                {
                    playerShip.GetComponent<PlayerControl>().MaxLives = 5;
                }

                // Clearing these flags lets both boss sequences trigger again in the next run.
                DetectBossOnce = false;
                DetectBoss2Once = false;
                CheckActiveBoss = false;
                CheckActiveBoss2 = false;
                // A boss warning still running ends here, so its boss does not appear after the run.
                CancelInvoke("ShowBoss");
                CancelInvoke("ShowBoss2");
                WarningText.SetActive(false);
                WarningPanel.SetActive(false);
                WarningSoundObject.GetComponent<AudioSource>().Stop();

                //Returns bgm to the ordinary classes
                if (BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.clip != BackgroundMusicManager.GetComponent<BackgroundMusicManager>().otherClip[0])
                {
                    // Restores the normal track only when another clip is playing, such as a boss
                    // clip set by ShowBoss or ShowBoss2. It is done by name after three seconds.
                    Invoke("ReturnToPreviousSoundtrack", 3f);
                }

                //despawns the whole enemies, stops time counter, stops spawning new enemies and set them false.
                TimeCounterGO.GetComponent<TimeCounter>().StopTimeCounter();

                enemySpawner.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
                enemySpawner2.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();
                enemySpawner3.GetComponent<EnemySpawner>().UnscheduledEnemySpawner();

                enemyAssaultSpawner.GetComponent<EnemyAssaultSpawner>().UnscheduledEnemySpawner();
                enemtDoomTrio.GetComponent<EnemyDoomTrioSpawner>().UnscheduledEnemySpawner();
                BattleShipSpawner.GetComponent<BattleShipSpawner>().UnscheduledEnemySpawner();
                OrangeSpawner.GetComponent<BattleShipSpawner>().UnscheduledEnemySpawner();

                GameObject[] ExistingEnemyShip = GameObject.FindGameObjectsWithTag("EnemyShipTag");
                foreach (GameObject tempEnemyShip in ExistingEnemyShip)
                {
                    Destroy(tempEnemyShip, 1f);
                }

                GameObject[] triadContainer = GameObject.FindGameObjectsWithTag("TriadContainer");
                foreach (GameObject tempTriad in triadContainer)
                {
                    Destroy(tempTriad, 1f);
                }

                // Bosses are destroyed here too. BossFight then reads as null, but CheckActiveBoss
                // is already false, so Update does not restart the spawners.
                GameObject[] bossShip = GameObject.FindGameObjectsWithTag("BossShipTag");
                foreach (GameObject tempBossShip in bossShip)
                {
                    Destroy(tempBossShip, 1f);
                }

                  GameObject[] battleShip = GameObject.FindGameObjectsWithTag("BattleShipTag");
                foreach (GameObject tempBShip in battleShip)
                {
                    Destroy(tempBShip, 1f);
                }

                SilverStarPointsSpawner.GetComponent<SilverStarSpawner>().UnscheduledSilverStarSpawner();
                powerUpSpawner.GetComponent<PowerUpSpawner>().UnscheduledPowerUpSpawner();

                ShootButton.SetActive(false);
                BombButton.SetActive(false);
                MissileButton.SetActive(false);
                LaserBeamButton.SetActive(false);
                JoyStickStick.GetComponent<RectTransform>().anchoredPosition = new Vector2(2f, -3f);
                JoystickGO.SetActive(false);
                ButtonToPause.SetActive(false);
                ButtontoResume.SetActive(false);
                BulletPosition03.SetActive(false);
                LaserBeam.SetActive(false);

                // Repeats the lock checks from Start, so they run again after every run.
                LockSystem.GetComponent<LockSystem>().LockItem();
                LockSystem.GetComponent<LockSystem>().LockedBuster();

                GameOverGO.SetActive(true);
                // After three seconds on the game over screen, the Opening case saves the high
                // score and brings back the title buttons.
                Invoke("ChangeToOpeningState", 3f);
                break;
        }
    }

    /// <summary>
    /// Stores the new state, then applies it. ChangeToOpeningState goes through this method.
    /// </summary>
    public void SetGameManagerState(GameManagerState state)
    {
        GMState = state;
        UpdateGameManagerState();
    }

    /// <summary>
    /// Has the same effect as SetGameManagerState(GameManagerState.Gameplay), but takes no
    /// argument.
    /// </summary>
    public void StartGamePlay()
    {

        GMState = GameManagerState.Gameplay;
        UpdateGameManagerState();
    }

    /// <summary>
    /// Called by the Invoke in the GameOver case. Invoke finds it by its name string, so renaming
    /// it would stop the return to Opening.
    /// </summary>
    public void ChangeToOpeningState()
    {
        SetGameManagerState(GameManagerState.Opening);
    }

    /// <summary>
    /// Disables the title buttons until CloseHSPanel is called, and shows the saved best score, or
    /// 0 when none is saved.
    /// </summary>
    public void ShowHSPanel()
    {
        TitleNameGO.SetActive(false);
        playButton.GetComponent<Button>().interactable = false;
        HighScoreButton.GetComponent<Button>().interactable = false;
        HigScorePanel.SetActive(true);
        HighScoreText.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
    }

    public void CloseHSPanel()
    {
        HigScorePanel.SetActive(false);
        TitleNameGO.SetActive(true);
        playButton.GetComponent<Button>().interactable = true;
        HighScoreButton.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Once the key is deleted, GetInt falls back to its default of 0, so the panel shows 0 right
    /// away.
    /// </summary>
    public void ResetScores()
    {
        PlayerPrefs.DeleteKey("HighScore");
        HighScoreText.text = PlayerPrefs.GetInt("HighScore", 0).ToString();
    }

    /// <summary>
    /// Each call flips pause. A timeScale of 0 freezes movement based on Time.deltaTime, such as
    /// the ExtraLife fall, and also holds pending Invoke timers; a timeScale of 1 resumes both.
    /// </summary>
    public void OnPause()
    {
        pause = !pause;
        if (pause == false)
        {
            Time.timeScale = 1;

            ButtonToPause.SetActive(true);
            ButtontoResume.SetActive(false);
            PauseDisplay.SetActive(false);
            ShootButton.GetComponent<Button>().interactable = true;
            BombButton.GetComponent<Button>().interactable = true;
        }

        else if(pause == true)
        {
            Time.timeScale = 0f;

            ButtonToPause.SetActive(false);
            ButtontoResume.SetActive(true);
            PauseDisplay.SetActive(true);
            ShootButton.GetComponent<Button>().interactable = false;
            BombButton.GetComponent<Button>().interactable = false;
        }
    }

    /// <summary>
    /// Puts otherClip[0] back, which is the clip the GameOver check treats as the normal track, and
    /// restarts playback.
    /// </summary>
    void ReturnToPreviousSoundtrack()
    {
        BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.clip = BackgroundMusicManager.GetComponent<BackgroundMusicManager>().otherClip[0];
        BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.Play();
    }

    /// <summary>
    /// Shows the rewarded video, requests the next one, and sets RewardTimer's timeLeft to 3600.
    /// While the saved RewardTimer value reads nonzero, Start and the Opening case keep the reward
    /// button disabled.
    /// </summary>
    public void CollectRewardedVideo()
    {
        RewardedVideoObject.GetComponent<RewardedVideoScript>().ShowDelayedVideo();
        RewardedVideoObject.GetComponent<RewardedVideoScript>().RequestNewRewardedVideo();
        ShowRewardedPanel();
        RewardText.SetActive(true);
        RewardTimerObject.GetComponent<RewardTimer>().timeLeft = 3600;
        RewardTimerObject.GetComponent<RewardTimer>().isActiveClick = true;
        RewardButton.GetComponent<Button>().interactable = false;
    }

    /// <summary>
    /// Disables the play and high score buttons until CloseRewardedPanel enables them again.
    /// </summary>
    public void ShowRewardedPanel()
    {
        TitleNameGO.SetActive(false);
        playButton.GetComponent<Button>().interactable = false;
        HighScoreButton.GetComponent<Button>().interactable = false;
        RewardedPanel.SetActive(true);
    }

    public void CloseRewardedPanel()
    {
        RewardedPanel.SetActive(false);
        TitleNameGO.SetActive(true);
        playButton.GetComponent<Button>().interactable = true;
        HighScoreButton.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Undoes ShowCharacterPanel by hiding the panel and enabling the title buttons again.
    /// </summary>
    public void CloseCharacterPanel()
    {
        CharacterPanel.SetActive(false);
        TitleNameGO.SetActive(true);
        playButton.GetComponent<Button>().interactable = true;
        HighScoreButton.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Shows the saved StarCurrency balance, or 0 when it is unset, next to the character panel.
    /// </summary>
    public void ShowCharacterPanel()
    {
        TitleNameGO.SetActive(false);
        playButton.GetComponent<Button>().interactable = false;
        HighScoreButton.GetComponent<Button>().interactable = false;
        CharacterPanel.SetActive(true);
        StarsText.text = PlayerPrefs.GetInt("StarCurrency", 0).ToString();
    }

    /// <summary>
    /// Called by name seven seconds after the first warning. CheckActiveBoss stops a second
    /// BossShip from spawning while one is still alive.
    /// </summary>
    public void ShowBoss()
    {
        WarningSoundObject.GetComponent<AudioSource>().Stop();
        WarningText.SetActive(false);
        WarningPanel.SetActive(false);

        if (CheckActiveBoss == false)
        {
            BossFight = Instantiate(BossShip);
            BossFight.transform.position = new Vector2(0, 2.0f);
            CheckActiveBoss = true;

            //bgm for boss activation
            BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.clip = BackgroundMusicManager.GetComponent<BackgroundMusicManager>().otherClip[1];
            BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.Play();
        }
        DetectBossOnce = true;
    }

    /// <summary>
    /// Works like ShowBoss, but spawns RotationBoss, uses CheckActiveBoss2 and plays otherClip[2].
    /// </summary>
    public void ShowBoss2()
    {
        WarningSoundObject.GetComponent<AudioSource>().Stop();
        WarningText.SetActive(false);
        WarningPanel.SetActive(false);

        if (CheckActiveBoss2 == false)
        {
            BossFight2 = Instantiate(RotationBoss);
            BossFight2.transform.position = new Vector2(0, 2.0f);

            CheckActiveBoss2 = true;

            //bgm for boss activation
            BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.clip = BackgroundMusicManager.GetComponent<BackgroundMusicManager>().otherClip[2];
            BackgroundMusicManager.GetComponent<BackgroundMusicManager>().audio1.Play();
        }
        DetectBoss2Once = true;
    }

    /// <summary>
    /// Called from the first boss branch of Update. The clip it starts is stopped by ShowBoss or by
    /// the GameOver case.
    /// </summary>
    public void WarningSound()
    {
        DetectBossOnce = true;
        WarningSoundObject.GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Called from the second boss branch of Update. It shares the same AudioSource as
    /// WarningSound.
    /// </summary>
    public void WarningSound2()
    {
        DetectBoss2Once = true;
        WarningSoundObject.GetComponent<AudioSource>().Play();
    }
}
