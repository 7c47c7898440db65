/*
 * Serializable runtime snapshot of a level as floors of platforms, where a Vector2Int position
 * uses x as the platform index within a floor and y as the floor index. Each platform records a
 * unique id and generic type copied from its platform data, plus its own new serializable object.
 * The queries scan every floor and platform in order.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

[Serializable]
public class RuntimeLevelData
{
    /// <summary>
    /// A level counts as initialized once it has at least one floor, whatever its platforms.
    /// </summary>
    public bool Initialized { get { return floors.Count > 0; } }

    public int spawnFloorIndex;
    public int endFloorIndex;
    public List<RuntimeLevelFloor> floors = new List<RuntimeLevelFloor>();

    public RuntimeLevelPlatform GetPlatform(Vector2Int position)
    {
        // Example: position (2, 1) returns the third platform of the second floor. There is no
        // bounds check, so out-of-range indices throw.
        return floors[position.y].platforms[position.x];
    }
    public int GetGenericPlatformTypeCount(GenericLevelPlatformType platformType)
    {
        var count = 0;
        for (int i = 0; i < floors.Count; i++)
        {
            var floor = floors[i];
            for (int j = 0; j < floor.Lenght; j++)
            {
                var platform = floor.platforms[j];
                if (platform.genericType == platformType)
                {
                    count++;
                }
            }
        }

        return count;
    }

    public List<Vector2Int> GetPositionsOfGenericPlatformType(GenericLevelPlatformType platformType)
    {
        var list = new List<Vector2Int>();

        for (int i = 0; i < floors.Count; i++)
        {
            var floor = floors[i];
            for (int j = 0; j < floor.Lenght; j++)
            {
                var platform = floor.platforms[j];
                if (platform.genericType == platformType)
                {
                    // Positions are added floor by floor, and left to right within each floor.
                    list.Add(new Vector2Int(j, i));
                }
            }
        }

        return list;
    }
}

[Serializable]
public class RuntimeLevelFloor
{
    public RuntimeLevelFloorType type;
    public List<RuntimeLevelPlatform> platforms = new List<RuntimeLevelPlatform>();
    public int Lenght { get { return platforms.Count; } }
}

[Serializable]
public class RuntimeLevelPlatform
{
    public int uniqueId;
    public GenericLevelPlatformType genericType;
    public SerializableLevelObject serializableObject;

    public RuntimeLevelPlatform(LevelPlatformData platformData)
    {
        uniqueId = platformData.UniqueId;
        genericType = platformData.genericType;
        serializableObject = new SerializableLevelObject();
    }

    public void ChangeUniqueId(int newUniqueId, GenericLevelPlatformType newGenericType)
    {
        this.uniqueId = newUniqueId;
        this.genericType = newGenericType;
    }
}
