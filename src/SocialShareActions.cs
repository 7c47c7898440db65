/*
 * Holds a caption, message and texture, and passes the message and texture to SocialShareState to
 * open the share sheet. The first instance to wake becomes the static instance. BFDScreenCallBack
 * swaps which set of share objects is active.
 */
using VoxelBusters.NativePlugins;

using UnityEngine;
using UnityEngine.UI;

public class SocialShareActions : MonoBehaviour
{
    public static SocialShareActions instance;

    public RectTransform bfdShareArea;

    private bool askingPermission;

    public GameObject[] ShareObjects;
    public GameObject[] DisableShareObjects;


    private string captionHolder;
    private string messageHolder;
    private Texture2D textureHolder;

    bool rewarded = true;

    private void Awake()
    {

        // Later instances leave the first one in place and are not destroyed.
        if (instance == null)
        {
            instance = this;
        }



    }

    public void TryShareMedia(string caption, string message, Texture2D texture)
    {
        Debug.Log("TryShareMedia");

        // Stored in fields so ShareMedia can be called again later with the same content.
        captionHolder = caption;
        messageHolder = message;
        textureHolder = texture;

        ShareMedia();
    }

    public void ShareMedia()
    {
        SocialShareState.ShareMedia(messageHolder, textureHolder);



    }

    public void BFDScreenCallBack(Texture2D screen)

    {

        for (int i = 0; i < DisableShareObjects.Length; i++)
        {
            DisableShareObjects[i].SetActive(true);
        }

        for (int i = 0; i < ShareObjects.Length; i++)
        {
            ShareObjects[i].SetActive(false);
        }

    }
}
