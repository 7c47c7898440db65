/*
 * Takes screenshots at the end of the current frame, so objects shown or hidden in the same frame
 * are in the shot: the whole screen, or the screen area of a RectTransform (camera null for an
 * overlay canvas). The texture is handed to onCaptured.
 */
using System;
using System.Collections;
using UnityEngine;

public class ScreenTaker : MonoBehaviour
{
    public static ScreenTaker instance;

    void Awake()
    {
        instance = this;
    }

    public void CaptureRect(RectTransform area, Action<Texture2D> onCaptured, TextureFormat format = TextureFormat.RGB24, Camera camera = null)
    {
        Vector3[] corners = new Vector3[4];
        area.GetWorldCorners(corners);
        Vector2 min = RectTransformUtility.WorldToScreenPoint(camera, corners[0]);
        Vector2 max = RectTransformUtility.WorldToScreenPoint(camera, corners[2]);
        StartCoroutine(Capture(new Rect(min, max - min), format, onCaptured));
    }

    public void CaptureScreen(Action<Texture2D> onCaptured, TextureFormat format = TextureFormat.RGB24)
    {
        StartCoroutine(Capture(new Rect(0, 0, Screen.width, Screen.height), format, onCaptured));
    }

    IEnumerator Capture(Rect rect, TextureFormat format, Action<Texture2D> onCaptured)
    {
        yield return new WaitForEndOfFrame();

        Texture2D texture = new Texture2D((int)rect.width, (int)rect.height, format, false);
        texture.ReadPixels(rect, 0, 0);
        texture.Apply();
        onCaptured(texture);
    }
}
