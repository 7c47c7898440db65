/*
 * Captures the whole screen, a rectangle of it, or a second camera's view, and hands the image
 * with a caption to the native share sheet. The screen and rectangle paths hide and show listed
 * objects and fade canvas groups, then ask ScreenTaker to capture. Its callback, ImageTaken,
 * flashes, restores the objects and shares, passing toDisableAtEnd to be hidden when sharing ends.
 * The second-camera path renders into a new render texture, reads its pixels back after the flash
 * and frame end, shares them and swaps the cameras back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

public class BFDTakeScreenshotAndShare : MonoBehaviour
{
    public GameObject[] goToHide;
    public GameObject[] goToShow;
    public CanvasGroup[] canvasToHide;
    public RectTransform screeenShotArea;
    public CanvasGroup toDisableAtEnd;
    public Camera screenshotCamera;

    public Camera mainCamera;

    private RenderTexture renderTexture;

    /// <summary>
    /// Overwritten by each Take method, so the asynchronous callback shares the caption of the
    /// latest request.
    /// </summary>
    public string toShare = "Message to share";

    // Start is called before the first frame update
    private void Start()
    {
        // Cached at Start because ShareManager disables the main camera before a second-camera
        // capture, after which Camera.main no longer finds it.
        mainCamera = Camera.main;
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    /// <summary>
    /// The hide, show and fade steps keep only the chosen content in the shot. The capture then
    /// uses screeenShotArea as RGB24 through mainCamera, and ImageTaken undoes the steps.
    /// </summary>
    public void TakeRectScreenshot(string messageToShare)
    {
        toShare = messageToShare;

        Debug.Log(this + "-TakeRectScreenshot");

        for (int i = 0; i < goToHide.Length; i++)
        {
            if (goToHide[i] != null)

            {
                goToHide[i].SetActive(false);
            }
        }

        for (int i = 0; i < goToShow.Length; i++)
        {
            if (goToShow[i] != null)

            {
                goToShow[i].SetActive(true);
            }
        }

        for (int i = 0; i < canvasToHide.Length; i++)
        {
            if (canvasToHide[i] != null)

            {
                canvasToHide[i].alpha = 0;
                canvasToHide[i].interactable = false;
            }
        }
        ScreenTaker.instance.CaptureRect(screeenShotArea, ImageTaken, TextureFormat.RGB24, mainCamera);
    }


    /// <summary>
    /// Same preparation as TakeRectScreenshot, but captures the whole screen.
    /// </summary>
    public void TakeScreenshot(string messageToShare)
    {
        toShare = messageToShare;

        Debug.Log(this + "-TakeScreenshot A");

        for (int i = 0; i < goToHide.Length; i++)
        {
            if (goToHide[i] != null)

            {
                goToHide[i].SetActive(false);
            }
        }

        Debug.Log(this + "-TakeScreenshot B");

        for (int i = 0; i < goToShow.Length; i++)
        {
            if (goToShow[i] != null)

            {
                goToShow[i].SetActive(true);
            }
        }

        Debug.Log(this + "-TakeScreenshot C");

        for (int i = 0; i < canvasToHide.Length; i++)
        {
            if (canvasToHide[i] != null)

            {
                canvasToHide[i].alpha = 0;

                canvasToHide[i].interactable = false;
            }
        }

        Debug.Log(this + "-TakeScreenshot D");

        Debug.Log(this + "-TakeScreenshot E");
        ScreenTaker.instance.CaptureScreen(ImageTaken, TextureFormat.RGB24);


    }


    public void TakeSecondCameraScreenShot(string messageToShare)
    {
        toShare = messageToShare;

        Debug.Log(this + "-TakeSecondCameraScreenShot");

        int camWidth = screenshotCamera.pixelWidth;
        int camHeight = screenshotCamera.pixelHeight;


        screenshotCamera.gameObject.SetActive(true);



        // Sized to the camera's pixels, for example 1080x1920, so ReadPixels later copies the full
        // frame one to one.
        renderTexture = new RenderTexture(camWidth, camHeight, 100);

        screenshotCamera.targetTexture = renderTexture;
        screenshotCamera.orthographicSize = Mathf.Abs(camHeight);
        StartCoroutine(SecondCameraTakenCo(camWidth, camHeight));

    }

    IEnumerator SecondCameraTakenCo(int camWidth, int camHeight)
    {
        Debug.Log(this + "-SecondCameraTakenCo A");
      
        // Waits out the two-frame flash and then the end of a frame, so the camera has rendered
        // into renderTexture before it is read.
        yield return FlashEffect.instance.MakeFlashCo();

        yield return new WaitForEndOfFrame();

        Debug.Log(this + "-SecondCameraTakenCo B");


        Texture2D screenshot = new Texture2D(camWidth, camHeight, TextureFormat.RGB24, false);

        // ReadPixels copies from the active render texture, so renderTexture must be made active
        // first.
        RenderTexture.active = renderTexture;
        screenshot.ReadPixels(new Rect(0, 0, camWidth, camHeight), 0, 0);
        screenshot.Apply();

        Debug.Log(this + "-SecondCameraTakenCo C");

        Debug.Log(this + "-SecondCameraTakenCo D");

        SocialShareState.ShareMedia(toShare, screenshot);

        Debug.Log(this + "-SecondCameraTakenCo E");

        Destroy(renderTexture);

        // Reverses the camera swap made by ShareManager.TakeSecondCameraScreenshoot before the
        // capture.
        screenshotCamera.enabled = false;
        mainCamera.enabled = true;
    }

    private void ImageTaken(Texture2D screenshot)
    {
        Debug.Log(this + "-ImageTaken");

        StartCoroutine(ImageTakenCo(screenshot));

    }

    IEnumerator ImageTakenCo(Texture2D screenshot)
    {
        Debug.Log(this + "-ImageTakenCo A");

        yield return FlashEffect.instance.MakeFlashCo();
        Debug.Log(this + "-ImageTakenCo B");

        // Undoes the preparation: hidden objects return, shown ones are hidden, and faded canvas
        // groups become visible and interactive again.
        for (int i = 0; i < goToHide.Length; i++)
        {
            if (goToHide[i] != null)

            {
                goToHide[i].SetActive(true);
            }
        }

        for (int i = 0; i < goToShow.Length; i++)
        {
            if (goToShow[i] != null)

            {
                goToShow[i].SetActive(false);
            }
        }


        for (int i = 0; i < canvasToHide.Length; i++)
        {
            if (canvasToHide[i] != null)

            {
                canvasToHide[i].alpha = 1;
                canvasToHide[i].interactable = true;
            }
        }

        // SocialShareState keeps toDisableAtEnd and fades it out when the share sheet reports its
        // result.
        SocialShareState.ShareMedia(toShare, screenshot, this.toDisableAtEnd);
    }



}
