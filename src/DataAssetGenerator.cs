/*
 * Holds a level data asset and a grid width and height for a Generate command.
 */
using UnityEngine;

public class DataAssetGenerator : MonoBehaviour
{
    public LevelData levelData;
    public int width;
    public int height;

    [ContextMenu("Generate")]
    public void Generate()
    {
    }
}
