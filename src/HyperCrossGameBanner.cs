/*
 * Shows a game's social image on the attached Image component. Setting game or image calls
 * Refresh, which downloads the picture from the game's socialImage URL and swaps the sprite when
 * the download finishes. Awake also refreshes, which does nothing until a game is set.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using RensaVia.Http;
using System.Collections.Generic;
using RensaVia.CrossPromotion;

[RequireComponent(typeof(Image))]
public class HyperCrossGameBanner : MonoBehaviour
{
    private Image _image;
    private HyperGame _game;

    /// <summary>
    /// Falls back to the Image on this GameObject, which RequireComponent ensures is present.
    /// </summary>
    public Image image { get {
            if (_image == null)
                _image = GetComponent<Image>();
            return _image;
        }
        set { _image = value; Refresh(); } }

    public HyperGame game { get { return _game; } set { _game = value; Refresh(); } }

    private void Awake()
    {
        Refresh();
    }

    private void OnEnable ()
    {
	}

    public void Refresh()
    {
        if (game == null)
            return;

        SetPicture(game.socialImage, true);

        Debug.Log("Refresh");
        Debug.Log(game.socialImage);
    }

    /// <summary>
    /// When isExternal is true, path is treated as a URL and downloaded in a coroutine; when false,
    /// a Sprite is loaded from Resources, giving null if the path holds no Sprite.
    /// </summary>
    public void SetPicture(string path, bool isExternal)
    {
        if (isExternal)
        {
            StartCoroutine(DownloadImg(path));
        }

        else
        {
            Sprite sp = Resources.Load(path, typeof(Sprite)) as Sprite;
            image.sprite = sp;
        }
    }


    IEnumerator DownloadImg(string url)
    {
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(url);
        yield return www;

        www.LoadImageIntoTexture(texture);
        // The sprite spans the whole texture with a centered pivot (0.5, 0.5);
        // LoadImageIntoTexture has resized the 1x1 texture to the downloaded image's size.
        Sprite sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        image.sprite = sprite;
    }
}
