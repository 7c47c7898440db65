/*
 * Editor context-menu tool that moves each child of b onto the position of the child of a at the
 * same sibling index, without moving that child's own children. Children are paired by index over
 * a's child count, so b needs at least as many children as a.
 */
using System.Collections.Generic;

using UnityEngine;

public class HierarchyReorder : MonoBehaviour
{
    public Transform a;
    public Transform b;

    [ContextMenu("Reorder")]
    public void Reorder()
    {
        List<Transform> replaceableTransforms = new List<Transform>();
        List<Transform> originalTransforms = new List<Transform>();

        for (int i = 0; i < a.childCount; i++)
        {
            replaceableTransforms.Add(a.GetChild(i));
            originalTransforms.Add(b.GetChild(i));
        }

        for (int i = 0; i < originalTransforms.Count; i++)
        {
            Transform currentTransform = originalTransforms[i];
            List<Transform> childTransforms = new List<Transform>();

            for (int j = 0; j < currentTransform.childCount; j++)
            {
                childTransforms.Add(currentTransform.GetChild(j));
            }

            // Children are detached before the move and reattached after it, so their world
            // positions stay put while their parent jumps.
            foreach (Transform child in childTransforms)
            {
                child.SetParent(null);
            }

            currentTransform.position = replaceableTransforms[i].position;

            foreach (Transform child in childTransforms)
            {
                child.SetParent(currentTransform);
            }
        }
    }
}
