/*
 * Shows an image for two frames to imitate a camera flash. Start registers the component as the
 * static instance that the screenshot code calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Audio;
using UnityEngine.UI;
using UnityEngine;

public class FlashEffect : MonoBehaviour
{
    public static FlashEffect instance;

    private Image spriteIMG;

    public void Start()
    {
        instance = this;

        if (spriteIMG == null)
        {
            spriteIMG = GetComponent<Image>();
        }

    }

    public void MakeFlash()
    {
        spriteIMG.enabled = true;
        StartCoroutine(DisableFlash());
    }


    public IEnumerator MakeFlashCo()
    {
        spriteIMG.enabled = true;
        yield return DisableFlash();
    }

    IEnumerator DisableFlash()
    {
        Debug.Log("FLASHING SOUND");

        // The two yielded nulls keep the image visible for two frames before it is hidden again.
        yield return null;
        yield return null;

        spriteIMG.enabled = false;
    }


}
