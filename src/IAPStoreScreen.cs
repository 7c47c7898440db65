/*
 * Store page that records the open callback through the base class and then becomes visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class IAPStoreScreen : StoreScreen
{
    public override void Open(System.Action onEnd = null)
    {
        base.Open(onEnd);

        gameObject.SetActive(true);
    }

}
