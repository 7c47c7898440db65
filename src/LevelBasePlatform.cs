/*
 * A platform at a grid position whose renderer's main texture can be replaced.
 */
using UnityEngine;

public class LevelBasePlatform : MonoBehaviour
{
    public Vector2Int position;

    public void SetPlatformTexture(Texture texture)
    {
        GetComponent<MeshRenderer>().material.SetTexture("_MainTex", texture);
    }
}
