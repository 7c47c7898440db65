/*
 * A floor placeholder holding a floor type and platform placeholders; it labels itself with its
 * type in the Scene view unless the type is None.
 */
using System.Collections.Generic;

using UnityEngine;

public class LevelFloorPlaceholder : MonoBehaviour
{
    public RuntimeLevelFloorType type;
    [HideInInspector] public List<LevelPlatformPlaceholder> platforms = new List<LevelPlatformPlaceholder>();

	private void OnDrawGizmos()
	{
        if (type == RuntimeLevelFloorType.None) return;

        ExtendedGizmos.DrawTextPoint(transform.position, string.Format("{0} Floor", type));
	}
}
