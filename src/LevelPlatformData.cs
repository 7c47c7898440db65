/*
 * Asset describing one kind of platform: its ids, generic type, prefab, an optional serialized
 * object, and how it is rotated when placed. LevelData resolves platforms to these assets through
 * the mountain's id and type dictionaries.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "MountainPlatformData", menuName = "Mountain/Level Platform Data", order = 1101)]
public class LevelPlatformData : ScriptableObject
{
    public string platformName;
    [SerializeField] [HideInInspector] int uniqueId;
    public int UniqueId {get {return uniqueId;}}
    [SerializeField] [HideInInspector] int localId;
    public int LocalId {get {return localId;}}
    public GenericLevelPlatformType genericType;
    public GameObject platformPrefab;
    public bool hasSerializableObject;
    public SerializableLevelObjectInformation serializableObject;

    public bool randomPlatformTexture;
    public bool randomRotation;
    public List<float> randomRotations = new List<float>();
    public bool fullRandomRotation;
    public int defaultRotation;

    public static LevelPlatformData Create( UnityEngine.Object parentObject, int localId, int uniqueId)
    {
        LevelPlatformData item = ScriptableObject.CreateInstance<LevelPlatformData>();
        item.platformName = "Unnamed";
        item.name = "Platform_" + item.platformName;
        item.localId = localId;
        item.uniqueId = uniqueId;

        return item;
    }

    /// <summary>
    /// Passing true lets DestroyImmediate remove the object even when it is a saved asset.
    /// </summary>
    public void Delete()
    {
        DestroyImmediate(this, true);
    }

    [ContextMenu("Regenerate UniqueId")] public void GenerateId()
    {
    }

    public Vector3 GetRotation()
    {
        // A rotation from the list takes priority over full random rotation; the list needs at
        // least one entry.
        if (randomRotation)
        {
            return Vector3.up * randomRotations[Random.Range(0, randomRotations.Count)];
        }

        if (fullRandomRotation)
        {
            // Picks 45, 135, 225 or 315 degrees about Y; for example, a roll of 2 gives 225.
            return Vector3.up * (Random.Range(0, 4) * 90 + 45);
        }

        else
        {
            return Vector3.up * defaultRotation;
        }
    }
}
