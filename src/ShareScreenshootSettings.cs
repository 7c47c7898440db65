/*
 * Serializable inspector bundle for screenshot sharing: it picks a random share text and pushes
 * its hide and show lists, plus the cut rect for partial shots, into the shared screenshot
 * settings before capturing.
 */
using UnityEngine;

[System.Serializable]
public class ShareScreenshootSettings
{
    public RectTransform screenshootCutRect;

    public GameObject[] objectsToHide;
    public GameObject[] objectsToShow;

    public string[] shareTexts;

    public string GetTextForShare()
    {
        // The int overload of Random.Range excludes the max, so every index can be picked;
        // shareTexts must not be empty.
        return shareTexts[Random.Range(0, shareTexts.Length)];
    }

    public void TakeFullScreenshoot()
    {
        Hyper.Share.mainScreenshot.goToHide = objectsToHide;
        Hyper.Share.mainScreenshot.goToShow = objectsToShow;
        Hyper.Share.TakeFullScreenshoot(GetTextForShare());
    }

    public void TakeRectScreenshoot()
    {
        Hyper.Share.rectTransform.goToHide = objectsToHide;
        Hyper.Share.rectTransform.goToShow = objectsToShow;
        Hyper.Share.rectTransform.screeenShotArea = screenshootCutRect;
        Hyper.Share.TakeRectTransformScreenshoot(GetTextForShare());
    }
}
