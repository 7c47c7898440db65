/*
 * Loads every level and mountain asset through the game's classes and checks them. Each level is
 * saved back as the editor does and must keep its stored summary, its platforms must agree with
 * their mountain's platform table, and a breadth search over flips must reach the flag. Kind and
 * Completable work on the loaded RuntimeLevelData and look up a platform's kind by its uniqueId in
 * the mountain's dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Player;

// The data assets in src/Resources, loaded through the game's own classes.
public class DataAssetsTests
{
    /// <summary>
    /// Platform names a flip cannot land on; Completable drops any index whose kind is one of
    /// these.
    /// </summary>
    static readonly string[] Blocking = { "Edge", "Solid", "Hole", "PiggyBank" };

    /// <summary>
    /// xUnit makes a new instance for each test, so Prefs(null) runs before every test.
    /// </summary>
    public DataAssetsTests() => Prefs(null);

    static string Kind(LevelData level, RuntimeLevelData data, int floor, int index)
    {
        return level.MountainData.PlatformsDataIdDictionary[data.floors[floor].platforms[index].uniqueId].platformName;
    }

    // Flips from the middle of the spawn floor to the flag. LevelGenerator puts platform i of a floor of length n at
    // x = (i + 1/2 - n/2) widths; a flip moves half a width sideways onto the next floor
    // (lengths alternate, so the neighbours of i are i + shift and i + shift + 1).
    static bool Completable(LevelData level, RuntimeLevelData data)
    {
        // The set of platform indices reachable on the current floor, starting with the middle
        // one: a spawn floor of length 5 gives index 2.
        var at = new HashSet<int> { data.floors[data.spawnFloorIndex].Lenght / 2 };
        Assert.Equal(1, data.floors[data.spawnFloorIndex].Lenght % 2);
        for (int f = data.spawnFloorIndex + 1; f <= data.endFloorIndex; f++)
        {
            // Worked cases: from length 5 to length 4, shift is (4 - 5 - 1) / 2 = -1, so index i
            // reaches i - 1 and i; from 4 to 5, shift is 0, so i reaches i and i + 1.
            int shift = (data.floors[f].Lenght - data.floors[f - 1].Lenght - 1) / 2;
            // The HashSet merges an index reached from two platforms, and indices outside the
            // floor or on a blocking platform fall out; once the set is empty it stays empty.
            at = new HashSet<int>(at.SelectMany(i => new[] { i + shift, i + shift + 1 })
                .Where(i => i >= 0 && i < data.floors[f].Lenght && !Blocking.Contains(Kind(level, data, f, i))));
        }
        // An empty set, or no Flag among the reachable end-floor platforms, makes the level fail
        // this check.
        return at.Any(i => Kind(level, data, data.endFloorIndex, i) == "Flag");
    }

    [Fact]
    public void LevelsLoadPassTheirChecksAndCanBeCompleted()
    {
        var levels = LevelsAdministrator.GetAllLevelsData();
        var tutorial = LevelsAdministrator.TutorialLevel;
        Assert.Equal(new[] { tutorial.levelId, 1, 2, 3, 1, 2 }, levels.Select(l => l.levelId));
        Assert.Equal(1, tutorial.mountainId);
        var mountains = LevelsAdministrator.MountainsData;
        Assert.False(mountains[0].Lock);
        Assert.True(mountains[1].Lock);
        Assert.InRange(mountains[1].appleCountToUnlock, 1, mountains[0].MaxAppleCount);
        // Every level starts locked: the tutorial opens the first.
        Assert.DoesNotContain(levels, l => l.defaultUnlocked);

        var kinds = new HashSet<string>();
        foreach (var level in levels)
        {
            // The summary stored in the asset, taken before the round trip so the assert after
            // WriteDataAsset can show the same values are recomputed.
            var stored = (level.spawnFloorIndex, level.endFloorIndex, level.floorCount, level.maxCoinCount, level.MaxAppleCount);
            var data = level.ReadDataAsset(true);
            // The editor save: its checks (spawn and final floors, widths), then UpdateInformation.
            level.WriteDataAsset(data);
            Assert.Equal(stored, (level.spawnFloorIndex, level.endFloorIndex, level.floorCount, level.maxCoinCount, level.MaxAppleCount));
            // The stored coin total must equal the number of Coin platforms in the data.
            Assert.Equal(data.GetGenericPlatformTypeCount(GenericLevelPlatformType.Coin), level.maxCoinCount);
            Assert.Equal(Enumerable.Range(1, level.MaxAppleCount), level.Apples.Select(a => a.appleId));
            Assert.Equal(RuntimeLevelFloorType.Final, data.floors[data.endFloorIndex].type);
            Assert.Equal(RuntimeLevelFloorType.Spawn, data.floors[data.spawnFloorIndex].type);
            Assert.True(Completable(level, data), level.LevelName);

            var names = new HashSet<string>();
            for (int f = 0; f < data.floors.Count; f++)
            {
                for (int i = 0; i < data.floors[f].Lenght; i++)
                {
                    var platform = data.floors[f].platforms[i];
                    var platformData = level.MountainData.PlatformsDataIdDictionary[platform.uniqueId];
                    Assert.Equal(platformData.genericType, platform.genericType);
                    names.Add(platformData.platformName);
                    // Platforms flagged as carrying an object store retract settings as JSON; each
                    // must parse with these state names and an appear speed of 1.
                    if (platformData.hasSerializableObject)
                    {
                        var settings = new RetractObstacleSettings();
                        settings.ReadJson(platform.serializableObject.jsonData);
                        Assert.Equal("Appear", settings.appear.StateName);
                        Assert.Equal("Disappear", settings.disappear.StateName);
                        Assert.Equal(1f, settings.appear.ExecutionSpeed);
                    }
                }
            }
            if (level == tutorial)
            {
                // Sorted before comparing because a HashSet has no order.
                Assert.Equal(new[] { "Coin", "Edge", "Empty", "Flag", "Mud" }, names.OrderBy(n => n));
            }
            else
            {
                Assert.Contains("JigsawBox", names);
                Assert.InRange(level.MaxAppleCount, 1, 3);
            }
            kinds.UnionWith(names);
        }
        Assert.Equal(13, kinds.Count);

        foreach (var mountain in mountains)
        {
            var generic = mountain.PlatformsGenericTypeDictionary;
            Assert.Equal(8, generic.Count);
            Assert.Equal(mountain.platformsData.Count, mountain.PlatformsDataIdDictionary.Count);
            // Platform ids carry their mountain in the hundreds: integer division of an id such as
            // 105 by 100 gives mountain 1.
            Assert.All(mountain.platformsData, p => Assert.Equal(mountain.mountainId, p.UniqueId / 100));
        }
    }
}
