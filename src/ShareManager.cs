/*
 * Public entry points that forward a caption to the BFDTakeScreenshotAndShare assigned for a
 * full-screen, rectangle or second-camera shot.
 */
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

public class ShareManager : MonoBehaviour
{
    public BFDTakeScreenshotAndShare rectTransform;
    public BFDTakeScreenshotAndShare mainScreenshot;

    public BFDTakeScreenshotAndShare secondCameraBFD;
    public Camera secondCamera;

    // Start is called before the first frame update
    public void Start()
    {
        // Only the rectangle reference is checked here, and a missing one only produces a log
        // message.
        if (rectTransform == null)
        {
            Debug.Log("Drag the UI element that contains an BFDTakeScreenshotAndShare Component.");
        }
    }

    /// <summary>
    /// The default caption is used when the method is called without an argument.
    /// </summary>
    public void TakeFullScreenshoot(string messageToShare = "Message to share")
    {
        Debug.Log(this + "-TakeFullScreenshoot");

        mainScreenshot.TakeScreenshot(messageToShare);
    }

    public void TakeRectTransformScreenshoot(string messageToShare = "Message to share")
    {
        Debug.Log(this + "-TakeRectTransformScreenshoot");

        rectTransform.TakeRectScreenshot(messageToShare);
    }

    public void TakeSecondCameraScreenshoot(string messageToShare = "Message to share")
    {
        Debug.Log(this + "-TakeSecondCameraScreenshoot");

        // Swaps to the second camera before capture. BFDTakeScreenshotAndShare re-enables its
        // cached mainCamera after the share sheet is opened.
        secondCamera.enabled = true;
        Camera.main.enabled = false;


        secondCameraBFD.TakeSecondCameraScreenShot(messageToShare);
    }
}
