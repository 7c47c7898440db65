/*
 * Links a placeholder to its platform data and its generated platform object.
 */
using UnityEngine;

public class LevelPlatformPlaceholder : MonoBehaviour
{
    public LevelPlatformData platformData;
    public GameObject generatedPlatform;
}
