/*
 * Central level catalogue: a ScriptableObject loaded from Resources on first access and then
 * cached, exposing the tutorial level and the ordered mountain list through static members.
 * Mountain and level ids act as 1-based positions in these lists, so the next-item lookups index
 * with the current id directly and return null past the end. Derived values such as the total
 * apple count and the first locked mountain are recomputed on every read.
 */
using System.Collections.Generic;

using UnityEngine;

public class LevelsAdministrator : ScriptableObject
{
    public static LevelsAdministrator Instance
    {
        get
        {
            if (instance == null)
            {
                instance = Resources.Load<LevelsAdministrator>(LevelsAdministratorPaths.RootPathInResources + "/LevelsAdministrator");
            }

            return instance;
        }
    }

    public static LevelData TutorialLevel { get { return Instance.tutorialLevel; } }
    public static List<MountainData> MountainsData { get { return Instance.mountains; } }
    /// <summary>
    /// Returns the first mountain in list order whose Lock is true, or null when none is locked.
    /// </summary>
    public static MountainData LastLockedMountain
    {
        get
        {
            foreach (var item in MountainsData)
            {
                if (item.Lock == true)
                {
                    return item;
                }
            }
            return null;
        }
    }
    public static int CurrentTotalAppleCount
    {
        get
        {
            var count = 0;
            foreach (var item in MountainsData)
            {
                count += item.CurrentAppleCount;
            }
            return count;
        }
    }

    [SerializeField] private LevelData tutorialLevel;

    [SerializeField] private List<MountainData> mountains = new List<MountainData>();

    private static LevelsAdministrator instance;

    public void CreateTutorialLevel()
    {
        tutorialLevel = LevelData.Create(
            -1,
            1,
            "TutorialLevel",
            LevelsAdministratorPaths.TutorialLevelPathInResources,
            LevelsAdministratorPaths.TutorialLevelPathInResources);
    }

    public static void Create()
    {
    }

    public static void SetMountainsDataList(List<MountainData> newList)
    {
        // Stores the given list itself, not a copy, so later changes to that list show here.
        Instance.mountains = newList;
    }

    public static LevelData GetNextLevelData(LevelData currentLevelData)
    {
        // Example: mountainId 2 and levelId 3 read the second mountain's list and return index 3,
        // the fourth level. When levelId equals the count, it returns null rather than moving on
        // to the next mountain.
        var mountainLevels = MountainsData[currentLevelData.mountainId - 1].levelsData;

        if(currentLevelData.levelId == mountainLevels.Count)
        {
            return null;
        }

        return mountainLevels[currentLevelData.levelId];
    }

    public static List<LevelData> GetAllLevelsData()
    {
        var result = new List<LevelData>() { Instance.tutorialLevel };

        foreach (var item in MountainsData)
        {
            result.AddRange(item.levelsData);
        }

        return result;
    }

    public static MountainData GetNextMountainData(MountainData currentMountainData)
    {
        if (currentMountainData.mountainId == MountainsData.Count)
        {
            return null;
        }

        return MountainsData[currentMountainData.mountainId];
    }
}
