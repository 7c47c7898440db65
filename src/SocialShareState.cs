/*
 * Keeps the share-enabled setting and wraps the native share sheet. The setting is read from
 * PlayerPrefs once and then cached. ShareMedia remembers a canvas group, and FinishedShare, which
 * the plugin calls with the share result, hides it.
 */
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

public static class SocialShareState
{
    private static bool? _socialShareEnabled = null;

    public const string SOCIAL_SHARE_ENABLED_KEY = "SOCIAL_SHARE_ENABLED";

    private static CanvasGroup canvasToDisable;


    public static bool socialShareEnabled
    {
        get
        {
            bool defaultVal = true;
            // On the first read, a missing key is written as 1, so sharing defaults to on. Later
            // reads use the cached value; for example, a stored 0 yields false until the setter
            // changes it.
            if (_socialShareEnabled == null)
            {
                if (PlayerPrefs.HasKey(SOCIAL_SHARE_ENABLED_KEY) == false)
                {
                    PlayerPrefs.SetInt(SOCIAL_SHARE_ENABLED_KEY, defaultVal ? 1 : 0);
                }

                _socialShareEnabled = PlayerPrefs.GetInt(SOCIAL_SHARE_ENABLED_KEY) == 1;
            }
            return _socialShareEnabled.Value;
        }
        set
        {
            _socialShareEnabled = value;
            PlayerPrefs.SetInt(SOCIAL_SHARE_ENABLED_KEY, _socialShareEnabled.Value ? 1 : 0);
        }
    }



    public static void ShareMedia(string message, Texture2D texture, CanvasGroup toDisable = null, System.Action endCallback = null)
    {
        Debug.Log("ShareMedia");

        // Kept in a static field so FinishedShare can reach it; each new share replaces it,
        // including with null.
        canvasToDisable = toDisable;

        ShareSheet shareSheet = new ShareSheet();
        shareSheet.Text = message;
        shareSheet.AttachImage(texture);
        shareSheet.URL = null;
        NPBinding.UI.SetPopoverPointAtLastTouchPosition();
        NPBinding.Sharing.ShowView(shareSheet, FinishedShare);

    }


    public static void FinishedShare(eShareResult _result)
    {
        // When no canvas group was given, the result is ignored.
        if (canvasToDisable != null)
        {
            canvasToDisable.alpha = 0;

            canvasToDisable.interactable = false;
        }
    }


}
