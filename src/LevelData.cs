/*
 * Describes one level of a mountain. It holds layout figures set in the editor, a JSON asset with
 * the floor and platform grid, and the player's progress, which is kept in PlayerPrefs under keys
 * built from mountainId and levelId. The progress setters record a false-to-true change in a
 * serialized flag, and Initialize later fires the matching event once and clears that flag.
 * ReadDataAsset parses the JSON into RuntimeLevelData and, for play, adds the tombstone, a
 * possible piggy bank and random coin boxes. WriteDataAsset validates a layout, and
 * UpdateInformation refreshes the counts and apple records from the stored JSON.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(fileName = "LevelData", menuName = "Mountain/Level Data", order = 1100)]
public class LevelData : ScriptableObject
{
    public int mountainId;
    public int levelId;
    public TextAsset jsonDataTextAsset;
    public string LevelName {get {return string.Format("Mountain {0} Area {1}", mountainId, levelId);}}
    public RuntimeLevelData RuntimeLevelData {get; private set;}
    /// <summary>
    /// Mountain ids start at 1, so mountain 1 reads MountainsData[0].
    /// </summary>
    public MountainData MountainData {get {return LevelsAdministrator.MountainsData[mountainId - 1];}}
    public int spawnFloorIndex;
    public int endFloorIndex;
    /// <summary>
    /// Number of floors between spawn and end; for example, spawn 2 and end 30 give 28.
    /// </summary>
    public int PlayableLenght {get {return endFloorIndex - spawnFloorIndex;}}
    public int floorCount;
    public int maxCoinCount;
    public bool defaultUnlocked;
    public float peaksSpeed;
    public float peaksDelay;
    /// <summary>
    /// Each key embeds both ids, so every level keeps its own saved state; for mountain 2, level 5,
    /// the lock key is LevelLock_M2_L5.
    /// </summary>
    private string LockKey {get {return string.Format("LevelLock_M{0}_L{1}", mountainId, levelId);}}
    private string CompleteKey {get {return string.Format("LevelComplete_M{0}_L{1}", mountainId, levelId);}}
    private string GoldAppleObtainKey {get {return string.Format("GoldAppleObtain_M{0}_L{1}", mountainId, levelId);}}
    private string JigsawTakeKey {get {return string.Format("JigsawPieceTake_M{0}_L{1}", mountainId, levelId);}}
    private string JigsawBoxLeftHitsKey {get {return string.Format("JigsawPieceBoxLeftHits_M{0}_L{1}", mountainId, levelId);}}
    private string TombstonePositionKey {get {return string.Format("TombstonePositionKey_M{0}_L{1}", mountainId, levelId);}}
    private string CollectedCoinsBeforeLastDeadKey {get {return string.Format("CoinsBeforeLastDead_M{0}_L{1}", mountainId, levelId);}}
    public bool Lock 
    {
        // Levels marked defaultUnlocked always read as unlocked; all other levels read as locked
        // until a value has been saved.
        get { if (defaultUnlocked) { return false; } return ExtendedPlayerPrefs.GetBool(LockKey, true); }

        set 
        { 
            if (defaultUnlocked) { return; }
            
            // The current value is read before the new one is saved. Only a change from locked to
            // unlocked sets the unlocked flag and records this level as the mountain's last
            // unlocked level; saving false again does neither.
            if (Lock && !value) 
            {
                unlocked = true;
                MountainData.LastUnlockedLevelId = levelId;
            }
            
            ExtendedPlayerPrefs.SetBool(LockKey, value); 
        }
    }
    public bool Unlocked {get {return unlocked;}}
    public bool Complete 
    {
        get { return ExtendedPlayerPrefs.GetBool(CompleteKey); }

        set 
        {
            // Same pattern as Lock: only a false-to-true change sets completed, which
            // LevelCompleteScreen checks for level 1.
            if (!Complete && value)
            {
                completed = true;
            }

            ExtendedPlayerPrefs.SetBool(CompleteKey, value); 
        }
    }
    public bool Completed {get {return completed;}}
    /// <summary>
    /// Counts only apples marked as taken, while MaxAppleCount counts every apple record built by
    /// UpdateInformation.
    /// </summary>
    public int CurrentAppleCount {get {return apples.Count(apple => apple.Take);}}
    public int MaxAppleCount {get {return apples.Length;}}
    [SerializeField] [HideInInspector] private AppleData[] apples = new AppleData[0];
    public AppleData[] Apples {get {return apples;}}
    public bool GoldAppleObtain 
    {
        get { return ExtendedPlayerPrefs.GetBool(GoldAppleObtainKey); }
        
        set 
        {
            if (!GoldAppleObtain && value)
            {
                goldAppleObtained = true;
            }
            
            ExtendedPlayerPrefs.SetBool(GoldAppleObtainKey, value); 
        }
    }
    public bool GoldAppleObtained {get {return goldAppleObtained;}}
    public bool JigsawTake 
    {
        get { return ExtendedPlayerPrefs.GetBool(JigsawTakeKey); }

        set 
        { 
            if (!JigsawTake && value)
            {
                jigsawTaked = true;
            }
            
            ExtendedPlayerPrefs.SetBool(JigsawTakeKey, value); 
        }
    }
    public bool JigsawTaked {get {return jigsawTaked;}}
    public int JigsawBoxLeftHits 
    {
        // With nothing saved, the box starts at the mountain's full hit count.
        get {return PlayerPrefs.GetInt(JigsawBoxLeftHitsKey, MaxJigsawBoxHits);}
        set {PlayerPrefs.SetInt(JigsawBoxLeftHitsKey, value);}
    }
    public int MaxJigsawBoxHits {get {return LevelsAdministrator.MountainsData[mountainId - 1].maxJigsawBoxHits;}}
    public Vector2Int TombstonePosition 
    {
        get {return ExtendedPlayerPrefs.GetVector2Int(TombstonePositionKey);} 
        
        set 
        {
            // A tombstone may not sit on an apple platform. Once the runtime grid is loaded, the
            // position moves to the first empty neighbour, or to (0,0) if no neighbour is empty.
            if (RuntimeLevelData != null && RuntimeLevelData.Initialized && RuntimeLevelData.GetPlatform(value).genericType == GenericLevelPlatformType.Apple)
            {
                value = GetNeighborEmptyPlatformPosition(value);
            }

            // ReadDataAsset treats a stored (0,0) as no tombstone, so a zero result here leaves
            // the level without one.
            ExtendedPlayerPrefs.SetVector2Int(TombstonePositionKey, value);
        }
    }
    public int CollectedCoinsBeforeLastDead {get {return PlayerPrefs.GetInt(CollectedCoinsBeforeLastDeadKey);} set {PlayerPrefs.SetInt(CollectedCoinsBeforeLastDeadKey, value);}}
    public int coinBoxAppearPercent = 25;
    public const string DateToAppearPiggyBankKey = "DateToAppearPiggyBank";
    public const int SecondsToAppearPiggyBank = 3600;
    public static TimeSpan LeftTimeToAppearPiggyBank 
    {
        get 
        {
            TimeSpan timeSpan = DatesManager.GetDate(DateToAppearPiggyBankKey).Subtract(DateTime.Now);
            // Clamps at zero once the stored date has passed, so a date ten minutes ago gives
            // TimeSpan.Zero; ReadDataAsset checks for exactly zero ticks.
            if (timeSpan.Ticks < 0) {timeSpan = TimeSpan.Zero;}
            
            return timeSpan;
        }
    }
    /// <summary>
    /// Per-level switch, checked before the piggy bank timer.
    /// </summary>
    public bool canAppearPiggyBank = true;
    [HideInInspector] public UnityEvent onInitializeStart = new UnityEvent();
    [HideInInspector] public UnityEvent onUnlock = new UnityEvent();
    [HideInInspector] public UnityEvent onComplete = new UnityEvent();
    [HideInInspector] public UnityEvent onGoldAppleObtain = new UnityEvent();
    [HideInInspector] public UnityEvent onJigsawTake = new UnityEvent();
    /// <summary>
    /// These four flags are set only by the progress setters on a false-to-true change and cleared
    /// by Initialize; they are serialized so they stay on the asset until then.
    /// </summary>
    [SerializeField] [HideInInspector] private bool unlocked;
    [SerializeField] [HideInInspector] private bool completed;
    [SerializeField] [HideInInspector] private bool goldAppleObtained;
    [SerializeField] [HideInInspector] private bool jigsawTaked;

    public override string ToString()
    {
        return string.Format("M-{0} // L-{1} // Jigsaw-{2} // Lock-{3} // Complete-{4}", mountainId, levelId, JigsawTake, Lock, Complete);
    }

    [ContextMenu("Edit Editor Script", false, 600)] public void EditEditorScript()
    {
        CoreUtility.OpenScript(name);
    }

    /// <summary>
    /// Builds an in-memory level named Level_&lt;levelId&gt;. It makes sure the JSON folder exists,
    /// passing Level_M&lt;mountain&gt;_L&lt;level&gt; as the file name.
    /// </summary>
    public static LevelData Create(int levelId, int mountainId, UnityEngine.Object parentObject, string jsonDataTextAssetSavePathInResources)
    {
        LevelData item = ScriptableObject.CreateInstance<LevelData>();
        item.name = "Level_" + levelId;
        item.levelId = levelId;
        item.mountainId = mountainId;

        item.CreateJsonDataAsset(jsonDataTextAssetSavePathInResources, string.Format("Level_M{0}_L{1}", mountainId, levelId));

        return item;
    }

    /// <summary>
    /// Create a new LevelData with correct variables
    /// </summary>
    /// <param name="savePathInResources">path from the "Resources" folder to where the scriptableobjetc will be saved.</param>
    /// <param name="jsonDataTextAssetSavePathInResources">path from the "Resources" folder to where the jsonDataTextAsset will be saved.</param>
    public static LevelData Create(int levelId, int mountainId, string levelName, string savePathInResources, string jsonDataTextAssetSavePathInResources)
    {
        LevelData item = ScriptableObject.CreateInstance<LevelData>();
        item.name = levelName;
        item.levelId = levelId;
        item.mountainId = mountainId;

        item.CreateJsonDataAsset(jsonDataTextAssetSavePathInResources, levelName);

        // Makes sure the target folder under Resources exists, creating it when absent.
        string correctSavePathInResources = LevelsAdministratorPaths.ResourcesPath + "/" + savePathInResources;
        if (!Directory.Exists(correctSavePathInResources)) {Directory.CreateDirectory(correctSavePathInResources);}

        return item;
    }

    public void Delete()
    {
    }

    /// <summary>
    /// Create the directory where the .txt with the level data will be stored.
    /// </summary>
    /// <param name="savePathInResources">The save directory relative to the Resources Folder. ( For example: Gameplay/jsonAssets/ )</param>
    /// <param name="fileName">The file name</param>
    public void CreateJsonDataAsset(string savePathInResources, string fileName)
    {
        // Resolves the folder relative to the Resources path and creates it, along with any
        // missing parent folders, when absent.
        string finalPath = LevelsAdministratorPaths.ResourcesPath + "/" + savePathInResources;
        string path = string.Format("{0}/{1}.txt", finalPath, fileName);

        if (!Directory.Exists(finalPath)) {Directory.CreateDirectory(finalPath);}
    }

    public void Initialize()
    {
        // Listeners learn that initialization has begun before any of the one-shot progress events
        // fire.
        onInitializeStart.Invoke();

        if (unlocked) {onUnlock.Invoke();}
        if (completed) {onComplete.Invoke();}
        if (goldAppleObtained) {onGoldAppleObtain.Invoke();}
        if (jigsawTaked) {onJigsawTake.Invoke();}

        // Clearing the flags after invoking means each event fires once per change, not on every
        // Initialize.
        unlocked = false;
        completed = false;
        goldAppleObtained = false;
        jigsawTaked = false;
    }

    /// <summary>
    /// Will return the runtimeLevelData stored in the JSON saved in the generic data asset.
    /// </summary>
    /// <param name="readingFromLevelEditor"> If true, nothing will be modified in the level, it will just read the data and return it without modifications. </param>
    public RuntimeLevelData ReadDataAsset(bool readingFromLevelEditor)
    {
        // Stores the parsed data in RuntimeLevelData, which the TombstonePosition setter and the
        // neighbour lookup read later. Each call parses again, so edits made to an earlier result
        // are discarded.
        RuntimeLevelData = JsonUtility.FromJson<RuntimeLevelData>(jsonDataTextAsset.text);

        // Editor reads stop here, so the layout comes back exactly as saved, with no tombstone,
        // piggy bank or coin box changes.
        if (readingFromLevelEditor) {return RuntimeLevelData;}

        if (TombstonePosition != Vector2Int.zero)
        {
            // x is the platform index and y the floor index; the platform at that spot is swapped
            // for the mountain's tombstone platform.
            RuntimeLevelData.floors[TombstonePosition.y].platforms[TombstonePosition.x].ChangeUniqueId(MountainData.PlatformsGenericTypeDictionary[GenericLevelPlatformType.Tombstone].UniqueId, GenericLevelPlatformType.Tombstone);
        }

        // A piggy bank needs three things: the FreeGacha tutorial finished, this level allowing
        // it, and the shared one-hour timer expired.
        if (TutorialManager.Finished(TutorialKey.FreeGacha) && canAppearPiggyBank)
        {
            if (LeftTimeToAppearPiggyBank.Ticks == 0)
            {
                SetPiggyBankPosition();
            }
        }

        // Runs on every play read, so the coin boxes land on a fresh random set each time.
        SetCoinBoxesPosition();

        return RuntimeLevelData;
    }

    public void WriteDataAsset(RuntimeLevelData runtimeLevelData)
    {
        if (runtimeLevelData == null) throw new Exception(string.Format("Data cannot be null."));
        if (!runtimeLevelData.floors.Any(floor => floor.type == RuntimeLevelFloorType.Spawn)) throw new Exception(string.Format("Spawn floor not found."));
        if (!runtimeLevelData.floors.Any(floor => floor.type == RuntimeLevelFloorType.Final)) throw new Exception(string.Format("Final floor not found."));

        // Floor 0 must have an odd number of platforms; a length of 6, for example, throws.
        if (runtimeLevelData.floors[0].Lenght %2 == 0) throw new Exception(string.Format("The first floor cannot be shorter or longer than level width."));

        /// Check size.
        int evenLenght = runtimeLevelData.floors[0].Lenght;
        int oddLenght = runtimeLevelData.floors[1].Lenght;
        // Even-index floors must match floor 0's length and odd-index floors must match floor 1's.
        // With lengths 7 and 6, a floor at index 4 with 8 platforms throws "Floor 5 its longer…",
        // because the message counts from 1.
        for (int i = 0; i < runtimeLevelData.floors.Count; i++)
        {
            int lenght = runtimeLevelData.floors[i].Lenght;

            if (i %2 == 0 && lenght != evenLenght) throw new Exception(string.Format("Floor {0} its {1} than it should be.", i + 1, lenght > evenLenght ? "longer" : "shorter"));
            if (i %2 != 0 && lenght != oddLenght) throw new Exception(string.Format("Floor {0} its {1} than it should be.", i + 1, lenght > oddLenght ? "longer" : "shorter"));
        }
        
        // After validation, refreshes the cached counts and apple records from the JSON asset.
        UpdateInformation();
    }

    /// <summary>
    /// Rows are staggered. On odd floors, the diagonal neighbours above and below are at x and x+1;
    /// on even floors they are at x-1 and x. For (3,4) the candidates are (2,5), (3,5), (2,3) and
    /// (3,3). The first one whose platform type, looked up by unique id, is Empty is returned; if
    /// none is, the result is (0,0).
    /// </summary>
    Vector2Int GetNeighborEmptyPlatformPosition(Vector2Int platformPosition)
    {
        //Check neighbors.
        Vector2Int[] newPositions = new Vector2Int[4];
        newPositions[0] = new Vector2Int(platformPosition.y %2 != 0 ? platformPosition.x : platformPosition.x -1, platformPosition.y + 1);
        newPositions[1] = new Vector2Int(platformPosition.y %2 != 0 ? platformPosition.x + 1 : platformPosition.x, platformPosition.y + 1);
        newPositions[2] = new Vector2Int(platformPosition.y %2 != 0 ? platformPosition.x : platformPosition.x -1, platformPosition.y - 1);
        newPositions[3] = new Vector2Int(platformPosition.y %2 != 0 ? platformPosition.x + 1 : platformPosition.x, platformPosition.y - 1);
        for (int i = 0; i < newPositions.Length; i++)
        {
            if (MountainData.PlatformsDataIdDictionary[RuntimeLevelData.GetPlatform(newPositions[i]).uniqueId].genericType != GenericLevelPlatformType.Empty)
            {
                if (i == 3) {return Vector2Int.zero;}
                
                continue;
            }
            
            return newPositions[i];
        }

        return Vector2Int.zero;
    }

    /// <summary>
    /// Collects candidate cells floor by floor, then picks a floor uniformly and a cell on it
    /// uniformly. A floor with one candidate is therefore as likely to be chosen as a floor with
    /// many.
    /// </summary>
    void SetPiggyBankPosition()
    {
        Dictionary<int, List<int>> availablePositions = new Dictionary<int, List<int>>();

        for (int floorIndex = 0; floorIndex < RuntimeLevelData.floors.Count; floorIndex++)
        {
            RuntimeLevelFloor floor = RuntimeLevelData.floors[floorIndex];
            // Skips floors closer than four to the spawn floor and stops after the floor four
            // before the end floor; with spawn 0 and end 30, floors 4 to 26 are scanned.
            if (floorIndex < RuntimeLevelData.spawnFloorIndex + 4) {continue;}
            if (floorIndex > RuntimeLevelData.endFloorIndex - 4) {break;}

            RuntimeLevelFloor prevFloor = RuntimeLevelData.floors[floorIndex - 1];
            List<int> availableFloorPositions = new List<int>();
            // Even floors scan from 1 up to Count-2 and odd floors from 2 up to Count-3; a
            // 9-platform even floor scans 1 to 7, and an 8-platform odd floor scans 2 to 5.
            int index = floorIndex%2 == 0 ? 1 : 2;
            for (int lastIndex = floorIndex%2 == 0 ? floor.platforms.Count - 1 : floor.platforms.Count - 2, platformIndex = index; platformIndex < lastIndex; platformIndex++)
            {
                RuntimeLevelPlatform platform = floor.platforms[platformIndex];
                // Both neighbours come from the same floor, so a candidate needs room on either
                // side.
                RuntimeLevelPlatform prevPlatform = floor.platforms[platformIndex - 1];
                RuntimeLevelPlatform nextPlatform = floor.platforms[platformIndex + 1];
                GenericLevelPlatformType emptyGenericType = GenericLevelPlatformType.Empty;
                GenericLevelPlatformType edgeGenericType = GenericLevelPlatformType.Edge;
                if (floorIndex%2 == 0)
                {
                    if (platform.genericType != emptyGenericType) {continue;}
                    if (prevPlatform.genericType != emptyGenericType && prevPlatform.genericType != edgeGenericType) {continue;}
                    if (nextPlatform.genericType != emptyGenericType && nextPlatform.genericType != edgeGenericType) {continue;}
                    // On even floors, a cell qualifies only at either end of the scan, index 1 or
                    // lastIndex-1. Its neighbours must be Empty or Edge, and the previous floor's
                    // platform at that index must be Empty.
                    if (platformIndex == index && prevFloor.platforms[index].genericType == emptyGenericType)
                    {
                        availableFloorPositions.Add(platformIndex);
                    }
                    if (platformIndex == lastIndex - 1 && prevFloor.platforms[lastIndex - 1].genericType == emptyGenericType)
                    {
                        availableFloorPositions.Add(platformIndex);
                    }
                }
                else 
                {
                    // Odd floors accept any cell whose own platform and both neighbours are Empty.
                    if (platform.genericType != emptyGenericType) {continue;}
                    if (prevPlatform.genericType != emptyGenericType) {continue;}
                    if (nextPlatform.genericType != emptyGenericType) {continue;}

                    availableFloorPositions.Add(platformIndex);
                }
            }
            
            if (availableFloorPositions.Count > 0)
            {
                availablePositions.Add(floorIndex, availableFloorPositions);
            }
        }

        // If no floor has a candidate, no piggy bank is placed this time.
        if (availablePositions.Count == 0) {return;}
        int positionListIndex = UnityEngine.Random.Range(0, availablePositions.Count);
        int piggyBankFloorIndex = availablePositions.ElementAt(positionListIndex).Key;
        int floorPositionIndex = UnityEngine.Random.Range(0, availablePositions[piggyBankFloorIndex].Count);
        int placeForPiggyBankIndex = availablePositions[piggyBankFloorIndex][floorPositionIndex];
        RuntimeLevelData.floors[piggyBankFloorIndex].platforms[placeForPiggyBankIndex].ChangeUniqueId(MountainData.PlatformsGenericTypeDictionary[GenericLevelPlatformType.PiggyBank].UniqueId, GenericLevelPlatformType.PiggyBank);
    }

    public static void ResetLeftAppearPiggyBankTime()
    {
        // Shared by all levels: the next piggy bank is due one hour from now.
        DatesManager.UpdateDate(DateToAppearPiggyBankKey, DateTime.Now.Add(TimeSpan.FromSeconds(SecondsToAppearPiggyBank)));
    }

    void SetCoinBoxesPosition()
    {
        List<Vector2Int> boxesPositions = RuntimeLevelData.GetPositionsOfGenericPlatformType(GenericLevelPlatformType.Box);
        // The result is truncated: 10 boxes at 25 percent give 2 coin boxes, and fewer than 4
        // boxes give none.
        int boxesToChangeCount = (int)(boxesPositions.Count * (coinBoxAppearPercent / 100f));
        for (int i = 0; i < boxesToChangeCount; i++)
        {
            int randomRawPosition = UnityEngine.Random.Range(0, boxesPositions.Count);
            Vector2Int finalPosition = boxesPositions[randomRawPosition];
            RuntimeLevelData.floors[finalPosition.y].platforms[finalPosition.x].ChangeUniqueId(MountainData.PlatformsGenericTypeDictionary[GenericLevelPlatformType.CoinBox].UniqueId, GenericLevelPlatformType.CoinBox);

            // Removing the chosen position means no box is drawn twice.
            boxesPositions.RemoveAt(randomRawPosition);
        }
    }

    public void UpdateInformation()
    {
        // Reads in editor mode, so the counts reflect the saved layout without any runtime
        // additions.
        RuntimeLevelData runtimeLevelData = ReadDataAsset(true);

        spawnFloorIndex = runtimeLevelData.spawnFloorIndex;
        endFloorIndex = runtimeLevelData.endFloorIndex;
        floorCount = runtimeLevelData.floors.Count;

        int currentAppleCount = 0;
        maxCoinCount = 0;
        for (int floorIndex = 0; floorIndex < runtimeLevelData.floors.Count; floorIndex++)
        {
            for (int platformIndex = 0; platformIndex < runtimeLevelData.floors[floorIndex].platforms.Count; platformIndex++)
            {
                RuntimeLevelPlatform platform = runtimeLevelData.floors[floorIndex].platforms[platformIndex];

                if (platform.genericType == GenericLevelPlatformType.Apple)
                {
                    currentAppleCount++;
                }
                else if (platform.genericType == GenericLevelPlatformType.Coin)
                {
                    maxCoinCount++;
                }
            }
        }

        // Rebuilds the apple records with indices starting at 1, one per apple platform, counted
        // floor by floor and then platform by platform.
        apples = new AppleData[currentAppleCount];
        for (int i = 0; i < currentAppleCount; i++) {apples[i] = new AppleData(mountainId, levelId, i + 1);}

    }

    public void UpdateApplesData(TemporalAppleData[] temporalAppleData)
    {
        // Matches entries by position and only ever sets Take to true, so an apple taken earlier
        // stays taken.
        for (int i = 0; i < apples.Length; i++)
        {
            if (temporalAppleData[i].take) apples[i].Take = temporalAppleData[i].take;
        }
    }
}
