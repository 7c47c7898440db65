/*
 * Pressing Space captures the given rect and P captures the whole screen through ScreenTaker. The
 * resulting texture becomes the example material's main texture.
 */
using UnityEngine;

public class ScreenTakerExample : MonoBehaviour
{
    public Material exampleMaterial;
    public RectTransform rect;


    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            ScreenTaker.instance.CaptureRect(rect, PaintPicture);
            Debug.Log("Rect taken");
        }

        if (Input.GetKeyDown(KeyCode.P))
        {
            ScreenTaker.instance.CaptureScreen(PaintPicture);
            Debug.Log("screen taken");
        }
    }


    void PaintPicture(Texture2D shotTexture)
    {
        exampleMaterial.mainTexture = shotTexture;
    }
}
