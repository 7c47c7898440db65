/*
 * Builds the scene for a level from its stored data. It reads the runtime floor data and replaces
 * the previous root object. For each floor it creates a LevelFloor and instantiates each platform
 * from the mountain's definitions, found by unique id. It fills serialized objects from JSON
 * through reflection and registers apples and the tombstone with their managers. The floors list
 * is used afterwards by GetFinalFloor.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Reflection;

public class LevelGenerator : Singleton<LevelGenerator>
{
    #region CONSTANTS
    /// <summary>
    /// Distance between neighbouring platform centres along x; half of it is also the z step
    /// between floors.
    /// </summary>
    public const float PlatformWidth = 1.4142f;
    #endregion

    #region PROPERTIES
    public RuntimeLevelData RuntimeLevelData { get; private set; }
    #endregion

    #region PUBLIC VARIABLES
    public List<LevelFloor> floors = new List<LevelFloor>();
    #endregion

    #region PRIVATE VARIABLES
    [SerializeField, HideInInspector]
    private Transform levelRoot;
    
    private LevelData levelData;
    #endregion

    #region METHODS
    public void GenerateLevelFromDataAsset(LevelData levelData)
    {
        this.levelData = levelData;

        RuntimeLevelData = levelData.ReadDataAsset(false);

        //Destroy level root in case that exist
        if(levelRoot != null) DestroyImmediate(levelRoot.gameObject);
        floors.Clear();

        //Create level root and parent it to level generator
        levelRoot = new GameObject("Root").transform;
        // Everything generated is placed under this root, so destroying it on the next generation
        // removes the whole previous level.
        levelRoot.SetParent(transform);

        //Regenerate all the floors
        for(int i = 0; i < RuntimeLevelData.floors.Count; i++)
        {
            GenerateFloor(i, RuntimeLevelData.floors[i]);
        }
    }

    private void GenerateFloor(int index, RuntimeLevelFloor floor)
    {
        //Create floor
        Transform _floor = new GameObject(string.Format("Floor{0}",index), typeof(LevelFloor)).transform;
        _floor.SetParent(levelRoot);
        // This x offset is temporary. Platforms keep their world positions when parented below, so
        // their local x ends up centred on the floor, and the floor is moved to x 0 at the end.
        // Example: length 4, platform 0 placed at 0.5 width ends at local −1.5 width.
        _floor.position = Vector3.right * (floor.Lenght * PlatformWidth / 2);

        LevelFloor _levelFloor = _floor.GetComponent<LevelFloor>();
        _levelFloor.index = index;

        for (int i = 0; i < floor.platforms.Count; i++)
        {
            RuntimeLevelPlatform platform = floor.platforms[i];

            //Create platform
            LevelPlatformData platformData = levelData.MountainData.PlatformsDataIdDictionary[platform.uniqueId];

            // Platform i is centred at (i + 0.5) widths, e.g. i = 2 gives 2.5 widths.
            Vector3 _platformPosition = Vector3.right * (PlatformWidth * i + (PlatformWidth / 2));

            Vector3 _platformRotation = platformData.GetRotation();

            GameObject _platform = Instantiate(platformData.platformPrefab, _platformPosition, Quaternion.Euler(_platformRotation));
            _platform.name = platformData.name;
            _platform.transform.SetParent(_floor);

            //(LevelBasePlatform) -> Set platform position 
            LevelBasePlatform levelBasePlatform = _platform.GetComponentInChildren<LevelBasePlatform>();

            if (levelBasePlatform != null)
            {
                // Grid coordinate is column i on row index.
                levelBasePlatform.position = new Vector2Int(i, index);

                if (platformData.randomPlatformTexture) levelBasePlatform.SetPlatformTexture(levelData.MountainData.GetRandomBasePlatformTexture());

                _levelFloor.platforms.Add(levelBasePlatform);
            }

            //(Apple, Tombstone, Hitable) -> Load object Json
            if (platformData.hasSerializableObject)
            {
                // The first MonoBehaviour on the platform's root is used. Its public field named
                // by propertyName is read, and that field type's ReadJson method is invoked on the
                // field value with the stored JSON.
                var _script = _platform.GetComponent<MonoBehaviour>();
                FieldInfo _fieldInfo = _script.GetType().GetField(platformData.serializableObject.propertyName);
                MethodInfo _readMethod = _fieldInfo.FieldType.GetMethod("ReadJson");
                _readMethod.Invoke(_fieldInfo.GetValue(_script), new object[] { platform.serializableObject.jsonData });
            }

            //Add Apple to apple list of levels in case that is apple
            if (platformData.genericType == GenericLevelPlatformType.Apple)
            {
                ApplesManager.Instance.levelApples.Add(_platform.GetComponentInChildren<Apple>());
            }

            //Set last tombstone of level in case that is tombstone
            if (platformData.genericType == GenericLevelPlatformType.Tombstone)
            {
                // Each tombstone overwrites the previous one, so the last tombstone generated is
                // kept.
                LevelManager.Instance.lastTombstone = _platform.GetComponentInChildren<Tombstone>();
            }
        }

        //Set floor position Y
        float _posY = index < levelData.spawnFloorIndex ? 0 : (index - levelData.spawnFloorIndex) * .5f;

        _floor.position = new Vector3(0, _posY, (index - levelData.spawnFloorIndex) * PlatformWidth / 2);

        floors.Add(_levelFloor);
    }

    public LevelFloor GetFinalFloor()
    {
        // endFloorIndex indexes the floors list, which holds the floors of the last generated level.
        return floors[levelData.endFloorIndex];
    }
    #endregion
}
