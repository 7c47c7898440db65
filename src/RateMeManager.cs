/*
 * Logs a marker and asks the native plugin to show the app review prompt right away.
 */
using UnityEngine;

public class RateMeManager : MonoBehaviour
{
    public void CallPopup()
    {
        Debug.Log("-- CallPopup --");
        NPBinding.Utility.RateMyApp.AskForReviewNow();
    }
}
