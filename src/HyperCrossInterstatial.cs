/*
 * Picks one promoted game from the downloaded list, downloads its interstitial image and, once the
 * tutorial is finished, shows the promo UI and logs analytics events. While enabled and configured
 * it listens to SuccessGamesEvent. OnGamesAreReady chooses a game, and assigning game makes
 * Refresh start the image download and store the store link under WebLink. TryShowPromo then waits
 * for the loaded flag, giving up on a scene load or after about fifty polls. A downloaded image is
 * kept in PlayerPrefs as a Base64 PNG and reused when a later download fails.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using RensaVia.Http;
using UnityEngine.SceneManagement;
using RensaVia.CrossPromotion;
using UnityEngine.Analytics;

public class HyperCrossInterstatial : MonoBehaviour
{
    [SerializeField]
    private GameObject background;

    [SerializeField]
    private GameObject uiGO;

    private Image _image;

    /// <summary>
    /// Set by DownloadImg once a sprite, downloaded or restored, is in place; TryShowPromo polls
    /// it.
    /// </summary>
    private bool hasBeenLoaded;
    /// <summary>
    /// Set by any scene load and not cleared anywhere in this class, so every later wait in
    /// TryShowPromo on this instance stops early.
    /// </summary>
    private bool cancelLoad;

    private HyperGame _game;

    /// <summary>
    /// True while the shown sprite came from the stored copy; Refresh then skips new downloads.
    /// </summary>
    private bool usingMemory;

    public string gameName;
    public string tutorialFinishedPlayerPrefsKey;
    /// <summary>
    /// Seconds TryShowPromo waits before it starts polling for the image.
    /// </summary>
    public float loadingTimeLogo = 2.1f;


    public Image image
    {
        get
        {
            // Reads the Image from the background object, not from this GameObject.
            if (_image == null)
                _image = background.GetComponent<Image>();
            return _image;
        }
        set { _image = value; Refresh(); }
    }

    public HyperGame game
    {
        get { return _game; }
        set { _game = value; Refresh(); }
    }

    private void OnEnable()
    {
        // The games listener is only added when both names are configured, while the scene
        // listener is always added; CheckDependencies logs an error for each missing name.
        if (CheckDependencies())
        {
            CrossPromotionState.SuccessGamesEvent += OnGamesAreReady;
        }
        SceneManager.sceneLoaded += OnLevelLoad;
    }

    void OnEnabled()
    {
    }

    private void OnDisable()
    {
        if (CheckDependencies())
        {
            CrossPromotionState.SuccessGamesEvent -= OnGamesAreReady;
        }
        SceneManager.sceneLoaded -= OnLevelLoad;
    }

    // Use this for initialization
    void Start()
    {
    }

    private bool CheckDependencies()
    {
        bool dependenciesSet = true;

        if (gameName == string.Empty)
        {
            Debug.LogError("HyperCrossInterstatial.cs:: Add a Game Name!");
            dependenciesSet = false;
        }

        if (tutorialFinishedPlayerPrefsKey == string.Empty)
        {
            Debug.LogError("HyperCrossInterstatial.cs:: There should be a Tutorial PlayerPref!");
            dependenciesSet = false;
        }

        return dependenciesSet;
    }

    void OnGamesAreReady(HyperGame[] games_list)
    {
        Debug.Log("OnGames Ready");
        if (games_list != null)
        {
            // promo_2 collects indices with cross_promotion of at least 2 and promo_1 those above
            // 0, so promo_2 is a subset of promo_1. Example: values [2, 1, 0, 3] give promo_2 =
            // [0, 3] and promo_1 = [0, 1, 3].
            List<int> promo_2 = new List<int>();
            List<int> promo_1 = new List<int>();

            for (int i = 0; i < games_list.Length; i++)
            {
                if (games_list[i].cross_promotion >= 2)
                    promo_2.Add(i);

                if (games_list[i].cross_promotion > 0)
                    promo_1.Add(i);
            }

            // Default pick: the first strongly promoted game, or index 0 when no game has
            // cross_promotion of 2 or more.
            int randomGame = promo_2.Count > 0 ? promo_2[0] : 0;

            if (promo_2.Count > 0)
            {
                // When this game is the only strongly promoted one, another index is drawn from
                // promo_1, at most eleven times, while the draw keeps landing on this game's
                // index; if promo_1 holds only this game, this game stays chosen.
                if (promo_2.Count == 1 && games_list[promo_2[0]].name == gameName)
                {
                    if (promo_1.Count > 1)
                    {
                        int itt = 0;
                        randomGame = promo_2[0];
                        while (randomGame == promo_2[0])
                        {
                            randomGame = promo_1[Random.Range(0, promo_1.Count)];
                            itt++;
                            if (itt > 10)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Draws among the strongly promoted games and redraws while the name equals
                    // gameName; after eleven draws the last pick is kept, even if it is this game.
                    int itt = 0;
                    do
                    {
                        randomGame = promo_2[Random.Range(0, promo_2.Count)];
                        itt++;
                        if (itt > 10)
                        {
                            break;
                        }
                    } while (games_list[randomGame].name == gameName);
                }
            }
            else if (promo_1.Count > 0)
            {
                // With no strongly promoted games, the same bounded draw runs over promo_1; if
                // promo_1 is also empty, index 0 stays chosen.
                int itt = 0;
                do
                {
                    randomGame = promo_1[Random.Range(0, promo_1.Count)];
                    itt++;
                    if (itt > 10)
                    {
                        break;
                    }
                } while (games_list[randomGame].name == gameName);
            }

            // Assigning game calls Refresh, which starts the interstitial image download.
            game = games_list[randomGame];
        }

        // Runs even when games_list was null, using whatever game was set before. The promo is
        // shown only when the tutorial preference is nonzero (GetInt gives 0 for a missing key) or
        // the key is literally Skip.
        if (PlayerPrefs.GetInt(tutorialFinishedPlayerPrefsKey) != 0 || tutorialFinishedPlayerPrefsKey == "Skip")
        {
            StartCoroutine(TryShowPromo());
        }
    }

    IEnumerator TryShowPromo()
    {
        yield return new WaitForSeconds(loadingTimeLogo);

        // Polls every 0.2 seconds for at most 51 checks, about ten seconds after the logo delay; a
        // scene load ends the wait without showing anything.
        int tries = 0;
        while (hasBeenLoaded == false && tries <= 50)
        {
            if (cancelLoad)
                yield break;

            yield return new WaitForSeconds(0.2f);
            tries++;
        }

        // If the image never loaded, the promo stays hidden and no show event is sent.
        if (hasBeenLoaded)
        {
            uiGO.SetActive(true);
            ShowCrossPromo(game.name);
        }
    }

    public void ClickBanner(string value)
    {
        ClickCrossPromo(value);
    }

    /// <summary>
    /// Logs the click, then opens the store link for the current platform.
    /// </summary>
    public void ClickPromo()
    {
        ClickCrossPromo(game.name);
        Application.OpenURL(Application.platform == RuntimePlatform.Android ? game.androidLink : game.iOSLink);
    }

    public void Refresh()
    {
        if (game == null)
            return;

        // Once the stored image is in use, later game assignments neither download a new picture
        // nor update WebLink.
        if (!usingMemory)
        {
            SetPicture(game.intersitial, true);
            PlayerPrefs.SetString("WebLink", Application.platform == RuntimePlatform.Android ? game.androidLink : game.iOSLink);
        }
    }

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
        // Cleared first so TryShowPromo waits for this download instead of using an earlier
        // result.
        hasBeenLoaded = false;
        Texture2D texture = new Texture2D(1, 1);
        WWW www = new WWW(url);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.Log("No internet conection or couldn't download the image");
            // Offline fallback: the last successful interstitial, stored below as a Base64 PNG, is
            // decoded instead; without it hasBeenLoaded stays false and the promo is not shown.
            if (PlayerPrefs.HasKey("ImgIntersitial"))
            {
                texture.LoadImage(System.Convert.FromBase64String(PlayerPrefs.GetString("ImgIntersitial")));
                Sprite sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
                image.sprite = sprite;
                usingMemory = true;
                hasBeenLoaded = true;
            }
        }
        else
        {
            www.LoadImageIntoTexture(texture);
            Sprite sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            image.sprite = sprite;
            usingMemory = false;
            hasBeenLoaded = true;
            // Stores this image for the offline fallback above.
            PlayerPrefs.SetString("ImgIntersitial", System.Convert.ToBase64String(texture.EncodeToPNG()));
        }

    }

    private void OnLevelLoad(Scene scene, LoadSceneMode mode)
    {
        // Any scene load cancels a pending TryShowPromo.
        cancelLoad = true;
    }

    /// <summary>
    /// Sends a Unity Analytics custom event whose only parameter is the game name; ClickCrossPromo
    /// below does the same under another event name.
    /// </summary>
    public static void ShowCrossPromo(string gameName)
    {
        string eventName = "Cross Promo Show";
        Dictionary<string, object> eventData = new Dictionary<string, object>();
        eventData.Add("Game Name", gameName);
        Analytics.CustomEvent(eventName, eventData);
    }

    public static void ClickCrossPromo(string gameName)
    {
        string eventName = "Cross Promo Click";
        Dictionary<string, object> eventData = new Dictionary<string, object>();
        eventData.Add("Game Name", gameName);
        Analytics.CustomEvent(eventName, eventData);
    }
}
