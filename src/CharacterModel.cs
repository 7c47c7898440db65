/*
 * Applies the current level's mesh and texture to the model, measures its top above the pivot, and
 * lets callers slide it down towards a point based on that height.
 */
using UnityEngine;

public class CharacterModel : MonoBehaviour {

    public float topPoint;

    private MeshFilter meshFilter;
    private MeshRenderer meshRenderer;

    private void Awake() {
        meshFilter = GetComponent<MeshFilter>();
        meshRenderer = GetComponent<MeshRenderer>();
    }

    private void Start() {
        SetModelData();
    }

    private void SetModelData() {
        CharacterData data = GameManager.Instance.characterDataForCurrentLevel;
        meshFilter.mesh = data.mesh;
        meshRenderer.material.mainTexture = data.texture;
        ComputePoints();
    }

    [ContextMenu("Compute Points")]
    public void ComputePoints() {
        Bounds bounds = meshRenderer.bounds;
        // Height of the rendered top above the transform, from world-space renderer bounds.
        topPoint = bounds.max.y - transform.position.y;
    }

    public void LerpToPoint(bool inverse, float progress) {
        // Each call lerps from the current height, so repeated calls ease toward the target: -0.25
        // when inverse, otherwise -topPoint + 0.25.
        float topPositionY = transform.localPosition.y;
        float botPositionY = inverse ? -0.25f : -topPoint + 0.25f;
        transform.localPosition = new Vector3(transform.localPosition.x, Mathf.Lerp(topPositionY, botPositionY, progress), transform.localPosition.z);
    }
}
