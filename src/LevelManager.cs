/*
 * Per-scene singleton that owns one level attempt. Awake takes the level data from GameManager and
 * generates the level, and Start broadcasts the initial coin, jigsaw and progress values so
 * listeners start in sync. StartGame, FailLevel and CompleteLevel set state flags and fire the
 * matching events, which objects such as Peaks subscribe to. Coin and jigsaw pickups each fire one
 * event immediately and a second "OnUI" event when the flying object reaches its canvas icon.
 * Scene changes reload the level, load the main menu or ask GameManager for the next level.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Cinemachine;
using RensaVia;

public class LevelManager : Singleton<LevelManager>
{
    [HideInInspector]
    public UnityEvent onLevelStarted = new UnityEvent();
    [HideInInspector]
    public UnityEvent onLevelFail = new UnityEvent();
    [HideInInspector]
    public UnityEvent onLevelComplete = new UnityEvent();
    /// <summary>
    /// Each of these pairs has a plain event that fires at pickup time and an OnUI event that fires
    /// after TransformLerper finishes moving the object to the HUD.
    /// </summary>
    [HideInInspector]
    public UnityEventT<bool> onJigsawStateChange = new UnityEventT<bool>();
    [HideInInspector]
    public UnityEventT<bool> onJigsawStateChangeOnUI = new UnityEventT<bool>();
    [HideInInspector]
    public UnityEventT<float> onLevelProgressChange = new UnityEventT<float>();
    [HideInInspector]
    public UnityEventT<int> onCoinCountChange = new UnityEventT<int>();
    [HideInInspector]
    public UnityEventT<int> onCoinCountChangeOnUI = new UnityEventT<int>();

    public LevelData LevelData
    {
        get;
        private set;
    }
    public bool LevelStarted
    {
        get;
        private set;
    }
    public bool LevelFail
    {
        get;
        private set;
    }
    public bool LevelComplete
    {
        get;
        private set;
    }

    public bool tutorialMode;
    public GameObject coinPrefab;
    public Tombstone lastTombstone;
    public Tombstone tombstonePrefab;
    /// <summary>
    /// Coins collected in this attempt. They are added to CurrencyManager only on completion
    /// outside tutorial mode, and copied into LevelData on failure so a tombstone can drop that
    /// many.
    /// </summary>
    public int currentCoinCount;

    public override void Awake()
    {
        base.Awake();

        // The level geometry is generated here from GameManager's data, so Start methods such as
        // Peaks' can already read LevelData.
        LevelData = GameManager.Instance.levelDataForCurrentLevel;
        LevelGenerator.Instance.GenerateLevelFromDataAsset(LevelData);
    }
    private void Start()
    {
        // Broadcasts the starting values: 0 coins, 0 progress and the saved jigsaw state.
        // Listeners registered earlier therefore show a consistent HUD.
        onCoinCountChange.Invoke(0);
        onCoinCountChangeOnUI.Invoke(0);
        onJigsawStateChange.Invoke(LevelData.JigsawTake);
        onJigsawStateChangeOnUI.Invoke(LevelData.JigsawTake);
        onLevelProgressChange.Invoke(0);

        MusicManager.Instance.PlayLevelMusic();
    }

    public void StartGame()
    {
        LevelStarted = true; onLevelStarted.Invoke();
    }
    public void FailLevel()
    {
        // A life is lost only once the LiveOut tutorial is finished.
        if (TutorialManager.Finished(TutorialKey.LiveOut))
            LivesManager.TotalLives--;

        MusicManager.Instance.DownMusicVolume();
        // The death position and coin count are saved before onLevelFail fires.
        // Tombstone.AutoDestroy later spawns one coin per coin saved here.
        LevelData.TombstonePosition = CharacterBase.Character.PositionInLevel;
        LevelData.CollectedCoinsBeforeLastDead = currentCoinCount;
        LevelFail = true; onLevelFail.Invoke();

    }
    public void AppearTombstone(Vector3 position)
    {
        if (lastTombstone != null)
            lastTombstone.Disappear();

        // The previous tombstone is told to disappear. The new one is placed 0.25 units below the
        // given position, with the rotation configured for the mountain's tombstone platform type.
        Quaternion rotation = Quaternion.Euler(LevelData.MountainData.PlatformsGenericTypeDictionary[GenericLevelPlatformType.Tombstone].GetRotation());
        Tombstone tombstone = Instantiate(tombstonePrefab, position - Vector3.up * 0.25f, rotation);
        tombstone.Appear();
    }

    public void UpdateLevelProgress()
    {
        // Progress is (floor y − spawnFloorIndex) / PlayableLenght, cast to float before dividing.
        // For example, y 30, spawn 5 and length 50 gives 0.5.
        onLevelProgressChange.Invoke((float)(CharacterBase.Character.PositionInLevel.y - LevelData.spawnFloorIndex) / LevelData.PlayableLenght);
    }
    public void CompleteLevel()
    {
        // Tutorial mode skips marking the level complete, saving apples, awarding coins and
        // lowering the music. The funnel event and both unlock checks still run.
        if (!tutorialMode)
        {
            LevelData.Complete = true;
            ApplesManager.Instance.SaveCurrentData();
            CurrencyManager.CoinCount += currentCoinCount;
            MusicManager.Instance.DownMusicVolume();
        }
        FunnelManager.TrySendEvent($"Level {LevelData.levelId} Finish");
        CheckForUnlockeableLevel();
        CheckForUnlockeableMountain();
        LevelComplete = true;
        onLevelComplete.Invoke();
    }
    private void CheckForUnlockeableLevel()
    {
        LevelData nextLevelData = LevelsAdministrator.GetNextLevelData(LevelData);

        if (nextLevelData != null)
            nextLevelData.Lock = false;
    }
    private void CheckForUnlockeableMountain()
    {
        if (LevelsAdministrator.LastLockedMountain == null)
            return;

        // Unlocks the mountain after the current one when the total apple count reaches the last
        // locked mountain's threshold. For example, 40 apples against a threshold of 40 unlocks
        // it.
        if (LevelsAdministrator.LastLockedMountain != null && LevelsAdministrator.CurrentTotalAppleCount >= LevelsAdministrator.LastLockedMountain.appleCountToUnlock)
        {
            MountainData nextMountainData = LevelsAdministrator.GetNextMountainData(LevelData.MountainData);
            if(nextMountainData != null)
                nextMountainData.Unlock();
        }
    }
    public void PickupJigsaw(Transform jigsaw)
    {
        LevelData.JigsawTake = true;
        onJigsawStateChange.Invoke(true);

        // The jigsaw flies to the HUD icon at half its scale, rotated 70° about X.
        // ChangeJigsawStateOnUI fires when it arrives.
        TransformLerper.MoveToCanvas(jigsaw, LevelGUIController.Instance.jigsawIcon.transform, Quaternion.Euler(70, 0, 0), jigsaw.localScale / 2f, ChangeJigsawStateOnUI);
    }
    private void ChangeJigsawStateOnUI()
    {
        onJigsawStateChangeOnUI.Invoke(true);
    }
    public void PickupCoin(Transform coin)
    {
        currentCoinCount++;
        onCoinCountChange.Invoke(currentCoinCount);

        // Coins fly to the first child of the coin icon. The sound and the UI count update wait
        // until arrival.
        TransformLerper.MoveToCanvas(coin, LevelGUIController.Instance.coinIcon.GetChild(0), Quaternion.Euler(70, 0, 0), coin.localScale / 2f, AddCoinToUI);

    }
    private void AddCoinToUI()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.CoinPickup);
        onCoinCountChangeOnUI.Invoke(currentCoinCount);
    }
    /// <summary>
    /// A spawned coin is picked up immediately, so each one adds to currentCoinCount.
    /// </summary>
    public void InstantiateCoin(Vector3 position)
    {
        GameObject instantiatedCoin = Instantiate(coinPrefab, position, Quaternion.identity);
        PickupCoin(instantiatedCoin.transform);
    }
    public void RestartCurrentLevel()
    {
        // Reloading the active scene runs Awake again, which regenerates the level from
        // GameManager's stored data.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void GoMainMenu()
    {
        MusicManager.Instance.StopLevelMusic();
        SceneManager.LoadScene("MainMenu");
    }
    public void GoNextLevel()
    {
        GameManager.Instance.LoadLevel(LevelsAdministrator.GetNextLevelData(LevelData), GameManager.Instance.characterDataForCurrentLevel);
    }
}
