/*
 * Holds one mountain's level list, platform definitions, base-platform textures, reward characters
 * and jigsaw picture as an asset. Its lock state and last unlocked level id are stored in
 * preferences keyed by mountainId. Its progress totals are summed over its levels on every read.
 * Initialize subscribes to each level's unlock, gold-apple and jigsaw events and then initializes
 * the levels. Those events update the last unlocked level, unlock the secret character and raise
 * this mountain's own events. Create, AddLevel and AddPlatform build the data, and LevelGenerator
 * later looks up platforms by UniqueId.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(fileName = "MountainData", menuName = "Mountain/Data", order = 1000)]
public class MountainData : ScriptableObject
{
    #region PUBLIC VARIABLES

    [HideInInspector]
    public UnityEvent onUnlock = new UnityEvent();

    [HideInInspector]
    public UnityEvent onAllGoldApplesObtain = new UnityEvent();

    [HideInInspector]
    public UnityEvent onJigsawTake = new UnityEvent();

    [HideInInspector]
    public UnityEvent onAllJigsawsTake = new UnityEvent();

    public List<Texture> randomBasePlatformTextures = new List<Texture>();

    public List<LevelData> levelsData = new List<LevelData>();

    public List<LevelPlatformData> platformsData = new List<LevelPlatformData>();

    #endregion

    #region PRIVATE VARIABLES

    /// <summary>
    /// Cleared and refilled on every read of PlatformsGenericTypeDictionary, so it always mirrors
    /// platformsData.
    /// </summary>
    private Dictionary<GenericLevelPlatformType, LevelPlatformData> platformsGenericTypeDictionary = new Dictionary<GenericLevelPlatformType, LevelPlatformData>();

    /// <summary>
    /// Rebuilt when its entry count differs from platformsData.Count or a platform's UniqueId is
    /// missing from it; otherwise the previous contents are returned as they are.
    /// </summary>
    private Dictionary<int, LevelPlatformData> platformsDataIdDictionary = new Dictionary<int, LevelPlatformData>();

    #endregion

    #region PROPERTIES

    public int mountainId;

    public bool defaultUnlocked;

    /// <summary>
    /// One-shot flag set when Lock changes from true to false, serialized with the asset;
    /// Initialize raises onUnlock for it and then clears it.
    /// </summary>
    [SerializeField, HideInInspector]
    private bool unlocked = false;

    public int appleCountToUnlock;

    public CharacterData defaultCharacter;

    public CharacterData secretCharacter;

    public JigsawPictureData jigsawPictureData;

    public int maxJigsawBoxHits;



    /// <summary>
    /// The folder of this mountain's level Json data, relative to the Resources folder
    /// </summary>
    public string LevelJsonDataPathInResources => string.Format("{0}/JsonData_{1}", LevelsAdministratorPaths.MountainsDataPathInResources, mountainId);
    
    /// <summary>
    /// The folder of this mountain's level Json data on disk
    /// </summary>
    public string LevelJsonDataPath => string.Format("{0}/JsonData_{1}", LevelsAdministratorPaths.MountainsDataPath, mountainId);

    private string LockKey => string.Format("MountainLock_M{0}", mountainId);
    /// <summary>
    /// Mountains with defaultUnlocked always read as unlocked and ignore writes; otherwise the
    /// stored value under LockKey is read, defaulting to true (locked) when nothing is stored.
    /// </summary>
    public bool Lock { get => defaultUnlocked ? false : ExtendedPlayerPrefs.GetBool(LockKey, true); set
        {
            if (defaultUnlocked) return;
            // Only the locked-to-unlocked change sets the flag; relocking or re-unlocking an
            // unlocked mountain does not.
            if (Lock && !value) unlocked = true;
            ExtendedPlayerPrefs.SetBool(LockKey, value);
        }
    }
    public bool Unlocked => unlocked;

    public Dictionary<GenericLevelPlatformType, LevelPlatformData> PlatformsGenericTypeDictionary
    {
        get
        {
            platformsGenericTypeDictionary.Clear();

            foreach (LevelPlatformData platformData in platformsData)
            {
                if (platformData.genericType == GenericLevelPlatformType.NotGeneric) continue;

                // Dictionary.Add throws if two platforms share the same genericType, so each
                // generic type may appear on at most one platform.
                platformsGenericTypeDictionary.Add(platformData.genericType, platformData);
            }

            return platformsGenericTypeDictionary;
        }
    }

    public Dictionary<int, LevelPlatformData> PlatformsDataIdDictionary
    {
        get
        {
            if (platformsDataIdDictionary.Count != platformsData.Count || platformsData.Exists(platformData => !platformsDataIdDictionary.ContainsKey(platformData.UniqueId)))
            {
                platformsDataIdDictionary.Clear();

                foreach (LevelPlatformData platformData in platformsData)
                {
                    // Dictionary.Add throws on a repeated UniqueId, so UniqueIds must be distinct
                    // within the mountain.
                    platformsDataIdDictionary.Add(platformData.UniqueId, platformData);
                }
            }

            return platformsDataIdDictionary;
        }
    }

    public int LastUnlockedLevelId
    {
        // PlayerPrefs.GetInt returns 0 when the key has never been written.
        get => PlayerPrefs.GetInt(LastUnlockedLevelIdKey);
        set => PlayerPrefs.SetInt(LastUnlockedLevelIdKey, value);
    }

    public string LastUnlockedLevelIdKey => string.Format("LastUnlockedLevelId_M{0}", mountainId);

    public int CurrentAppleCount
    {
        get
        {
            int _appleCount = 0;

            foreach (LevelData levelData in levelsData)
            {
                _appleCount += levelData.CurrentAppleCount;
            }

            return _appleCount;
        }
    }

    public int MaxAppleCount
    {
        get
        {
            int _appleCount = 0;

            foreach (LevelData levelData in levelsData)
            {
                _appleCount += levelData.MaxAppleCount;
            }

            return _appleCount;
        }
    }

    public int CurrentGoldAppleCount
    {
        get
        {
            int _goldAppleCount = 0;

            foreach (LevelData levelData in levelsData)
            {
                if (levelData.GoldAppleObtain) _goldAppleCount++;
            }

            return _goldAppleCount;
        }
    }

    /// <summary>
    /// Each level counts at most one gold apple, so the maximum equals the number of levels;
    /// MaxJigsawCount follows the same rule.
    /// </summary>
    public int MaxGoldAppleCount => levelsData.Count;

    public int CurrentJigsawCount
    {
        get
        {
            int _jigsawCount = 0;

            foreach (LevelData levelData in levelsData)
            {
                if (levelData.JigsawTake) _jigsawCount++;
            }

            return _jigsawCount;
        }
    }

    public int MaxJigsawCount => levelsData.Count;

    #endregion

    #region METHODS
    /// <summary>
    /// Creates the level folder if needed, then adds ten levels with ids 1 to 10, all pointing at
    /// the same Resources path, and a jigsaw picture asset.
    /// </summary>
    public static MountainData Create(int id)
    {
        MountainData mountainData = CreateInstance<MountainData>();

        mountainData.mountainId = id;

        if (!Directory.Exists(mountainData.LevelJsonDataPath)) Directory.CreateDirectory(mountainData.LevelJsonDataPath);

        for (int i = 0; i < 10; i++)
        {
            mountainData.AddLevel(mountainData.LevelJsonDataPathInResources);
        }

        mountainData.CreateJigsawPictureData();

        return mountainData;
    }

    public void Delete()
    {
    }

    #endregion

    #region ACTIONS
    /// <summary>
    /// onUnlock fires first if the flag is pending. Listeners are attached before any level's
    /// Initialize so events raised there already reach this mountain. The flag is cleared at the
    /// end, so onUnlock fires at most once per unlock. Calling this twice adds the listeners twice.
    /// </summary>
    public void Initialize()
    {
        if (unlocked) onUnlock.Invoke();

        foreach (LevelData levelData in levelsData)
        {
            // foreach gives each iteration its own levelData, so each lambda records the id of the
            // level that raised the event.
            levelData.onUnlock.AddListener(() => OnLevelUnlocked(levelData));
            levelData.onGoldAppleObtain.AddListener(OnLevelGoldAppleObtain);
            levelData.onJigsawTake.AddListener(OnJigsawTake);
        }

        foreach (LevelData levelData in levelsData)
        {
            levelData.Initialize();
        }

        unlocked = false;
    }

    /// <summary>
    /// Opens the mountain together with its first level and default character; levelsData must
    /// contain at least one level.
    /// </summary>
    public void Unlock()
    {
        Lock = false;
        levelsData[0].Lock = false;
        defaultCharacter.Lock = false;
    }

    private void OnLevelUnlocked(LevelData levelData)
    {
        LastUnlockedLevelId = levelData.levelId;
    }

    private void OnLevelGoldAppleObtain()
    {
        // Nothing happens until every level reports its gold apple; each later gold-apple event
        // repeats the unlock and the event.
        if (CurrentGoldAppleCount < MaxGoldAppleCount) return;

        secretCharacter.Lock = false;

        onAllGoldApplesObtain.Invoke(); 
    }

    private void OnJigsawTake()
    {
        onJigsawTake.Invoke();

        // onJigsawTake fires for every piece, and onAllJigsawsTake fires only when the count
        // equals the number of levels.
        if (CurrentJigsawCount == MaxJigsawCount) onAllJigsawsTake.Invoke();
    }

    public Texture GetRandomBasePlatformTexture()
    {
        // The upper bound of the int Random.Range is exclusive, so every index is valid; an empty
        // list makes the indexer throw.
        return randomBasePlatformTextures[UnityEngine.Random.Range(0,randomBasePlatformTextures.Count)];
    }
    #endregion

    #region ADMINISTRATION METHODS
    public void AddLevel(string jsonDataTextAssetSavePathInResources)
    {
        // Ids follow the list length, e.g. with 10 levels the new level gets id 11.
        int newId = levelsData.Count + 1;

        levelsData.Add(LevelData.Create(newId, mountainId, this, jsonDataTextAssetSavePathInResources));
    }

    public void DeleteLevel(LevelData levelData)
    {
        levelsData.Remove(levelData);

        levelData.Delete();
    }

    public void AddPlatform()
    {
        // Local ids are drawn from 10 to 99 and redrawn until unused, so they always have two
        // digits. The unique id joins the digits, e.g. mountain 3 with local id 42 gives 342.
        int randomId = UnityEngine.Random.Range(10, 100);

        while (platformsData.Exists(platformData => platformData.LocalId == randomId))
        {
            randomId = UnityEngine.Random.Range(10, 100);
        }

        platformsData.Add(LevelPlatformData.Create(this, randomId, int.Parse(string.Concat(mountainId, randomId))));
    }

    public void DeletePlatform(LevelPlatformData levelPlatformData)
    {
        platformsData.Remove(levelPlatformData);

        levelPlatformData.Delete();
    }

    public void CreateJigsawPictureData()
    {
        jigsawPictureData = JigsawPictureData.Create(mountainId, this);
    }

    [ContextMenu("Reset All Levels")]
    public void ResetAllLevels()
    {
    }
    #endregion
}
