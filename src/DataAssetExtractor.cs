/*
 * Editor tool that reorders the children of each listed floor by ascending world x position, run
 * from the component's context menu, and holds a level data asset for its Extract command.
 */
using System.Collections.Generic;
using UnityEngine;


public class DataAssetExtractor : MonoBehaviour
{
    public LevelData level;
    public Transform[] floors;

    [ContextMenu("Order")]
    public void Order()
    {
        foreach(var floor in floors)
        {
            var list = new List<Transform>();
            var copyList = new List<Transform>();

            for (int i = 0; i < floor.childCount; i++)
            {
                copyList.Add(floor.GetChild(i));
            }

            // Selection sort: each pass takes the leftmost remaining child out of copyList. The
            // strict less-than keeps the earlier sibling on ties, so children at x 2, 1, 1 end up
            // as the two 1s in their old order, then the 2.
            for (int i = 0; i < floor.childCount; i++)
            {
                var minPosition = float.MaxValue;
                Transform minTransform = null;

                foreach(var transform in copyList)
                {
                    if (transform.position.x < minPosition)
                    {
                        minTransform = transform;
                        minPosition = minTransform.position.x;
                    }
                }

                list.Add(minTransform);
                copyList.Remove(minTransform);
            }

            for (int i = 0; i < list.Count; i++)
            {
                list[i].SetSiblingIndex(i);
            }
        }
    }

    [ContextMenu("Extract")]
    public void Extract()
    {

    }
}
