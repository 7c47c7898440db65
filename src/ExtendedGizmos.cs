/*
 * Scene-view drawing helpers. Text labels are editor-only, so only the point is drawn here.
 */
using UnityEngine;

public static class ExtendedGizmos
{
    public static void DrawTextPoint(Vector3 position, string text)
    {
        Gizmos.DrawWireSphere(position, 0.1f);
    }
}
