/*
 * Static accessors load one asset from Resources on first use and cache it, and the level lookup
 * indexes its mountains and levels by 1-based ids.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "MountainsDataAdministrator", menuName = "Mountain/Data Administrator", order = 1001)]
public class MountainsDataAdministrator : ScriptableObject
{
    public LevelData tutorialLevel;
    public MountainData[] mountains;

    private static MountainsDataAdministrator instance;
    private static MountainsDataAdministrator Instance 
    {
        get
        {
            if(instance == null)
            {
                // This runs only while the cached field is null, so a failed load is tried again
                // on every access and logs the error each time.
                instance = Resources.Load<MountainsDataAdministrator>("MountainsData/MountainsDataAdministrator");
            }
            if (instance == null)
            {
                Debug.LogError("Mountains Data Administrator din't found in Assets/Resources/LevelData/");
            }
            return instance;
        }
    }

    public static LevelData TutorialLevel
    {
        get
        {
            return Instance.tutorialLevel;
        }
    }

    public static MountainData[] MountainsData
    {
        get
        {
            return Instance.mountains;
        }
    }

    /// <summary>
    /// returns null when there is no next level.
    /// </summary>
    public static LevelData GetNextLevelData(LevelData currentLevelData)
    {
        // Ids are 1-based: mountainId 2 reads mountains[1], and levelId 3 of 5 returns levels[3],
        // the fourth level, while levelId 5 returns null.
        LevelData[] levels = MountainsData[currentLevelData.mountainId - 1].levelsData.ToArray();
        if (currentLevelData.levelId == levels.Length)
        {
            return null;
        }
        return levels[currentLevelData.levelId];
    }
}
