/*
 * Starts the download of the cross-promotion game list and hands the result to
 * CrossPromotionState. In Awake the object is kept across scene loads. If downloadOnEnable is set
 * and the state has no valid cached list, a GET request goes through HttpRequestCore. Otherwise
 * the cached list is announced to listeners after a short delay. The response callback routes
 * errors to FailedCall and the body to SuccesfullCall, which raise the state's events.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Networking;
using RensaVia.Http;
using RensaVia.CrossPromotion;

public class HyperCrossActions : MonoBehaviour
{
    [SerializeField]
    private HyperCrossInterstatial _hInsertitial;

    private static HyperCrossActions Instance;

    /// <summary>
    /// Lazily finds the component in the scene and returns null if none exists; unlike Hyper it
    /// never creates one.
    /// </summary>
    public static HyperCrossActions instance
    {
        get
        {
            if (Instance == null)
            {
                Instance = (HyperCrossActions) FindObjectOfType(typeof(HyperCrossActions));
            }

            return Instance;
        }
    }

    public bool downloadOnEnable;

    /// <summary>
    /// Reads the name from the assigned interstitial; without one it logs a warning and returns an
    /// empty string.
    /// </summary>
    public string GameName
	{
		get 
		{
			if (_hInsertitial != null)
			{
				return _hInsertitial.gameName;
			}
			else
			{
				Debug.LogWarning("CrossInstertitial was not Assigned.");
				return string.Empty;
			}
		}
	}

    public GameObject crossPromoBanners;

    // Use this for initialization
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        // CrossPromotionState.games is null both when nothing was stored and when the stored list
        // is older than a day, so either case triggers a fresh download.
        if (downloadOnEnable && CrossPromotionState.games == null)
        {
            Debug.Log(CrossPromotionState.games);
            GetGames();
        }
        else
        {
            StartCoroutine(OnCacheWasFound());
        }
    }

    public void GetGames ()
    {
		// With no HttpRequestCore in the scene the request is skipped and no event is raised.
		if (HttpRequestCore.Instance != null)
		{
			HttpRequestCore.Instance.HTTPGET(CrossPromotionState.URL, OnGetResponse);
		}
    }

    void OnGetResponse(UnityWebRequest response)
    {
        if (response.error != null)
        {
            CrossPromotionState.FailedCall(response.error);
        }
        else
        {
            CrossPromotionState.SuccesfullCall(response.downloadHandler.text);
        }
    }

    IEnumerator OnCacheWasFound()
    {
        // Waits 0.2 seconds before raising the cached-list event, so listeners that subscribe
        // after this Awake can still receive it.
        yield return new WaitForSeconds(0.2f);
        CrossPromotionState.OnCacheFound();
     
    }
}
