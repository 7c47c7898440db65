/*
 * A floor with an index that is drawn as a Scene view label a quarter unit above it.
 */
using System.Collections.Generic;

using UnityEngine;

public class LevelFloor : MonoBehaviour
{
    public int index;
    [HideInInspector] public List<LevelBasePlatform> platforms = new List<LevelBasePlatform>();

	private void OnDrawGizmos()
	{
        ExtendedGizmos.DrawTextPoint(transform.position + Vector3.up * 0.25f, index.ToString());
	}
}
