/*
 * Fills three banner images with promoted games and records which game each banner shows, for
 * click analytics. HandleGames runs on each SuccessGamesEvent and whenever the object is enabled.
 * Banner 0 gets the first list entry unless that is this game, in which case a random later index
 * is used. GetTwoRandomGames then picks games for banners 1 and 2 from index 1 onward.
 */
using System.Collections;
using System.Collections.Generic;
using RensaVia.CrossPromotion;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
public class HyperCrossPromo : MonoBehaviour
{
    public GameObject[] banners;
    public string gameName;
    /// <summary>
    /// Name shown on each banner, indexed like banners and read by ClickBannerPromo; banners needs
    /// at least three entries, each with an Image.
    /// </summary>
    string[] gameNames = new string[3]; 

    public void Awake()
	{
		CrossPromotionState.SuccessGamesEvent += HandleGames;
	}

	private void OnDestroy()
	{
		CrossPromotionState.SuccessGamesEvent -= HandleGames;
	}

	private void OnEnable()
	{
        if (gameName == string.Empty)
        {
            Debug.LogError("HyperCrossInterstatial.cs:: Add a Game Name!");
        }

        HandleGames (CrossPromotionState.games);
	}

    void HandleGames(HyperGame[] games)
    {
        if (games == null)
            return;
        // A single game that is this game leaves nothing to promote.
        if (games.Length < 2 && games[0].name == gameName)
            return;


        // Integer Random.Range excludes the upper bound, so itt is drawn from 1 to Length-1.
        int itt = Random.Range(1, games.Length);

		if (games [0].name != gameName) {
			SetGame(0, games[0]);
            // Index 0 is outside the range searched by GetTwoRandomGames, so the exclusion only
            // matters when banner 0 used a later index.
            itt = 0;
		} 
		else 
		{
			SetGame(0, games[itt]);
		}

        HyperGame[] otherGames = GetTwoRandomGames(itt, 1, games.Length, games);
        SetGame(1, otherGames[0]);
        SetGame(2, otherGames[1]);
    }

    /// <summary>
    /// Returns two games from indices minItt to maxItt-1, skipping cantUse and any game named
    /// gameName, and avoiding a repeat when more than one candidate exists. Example: names [A, B,
    /// C, D] with gameName A and cantUse 0 leave B, C and D, so two different ones are chosen. With
    /// no candidate, both slots hold games[cantUse]; with one candidate, both hold it.
    /// </summary>
    HyperGame[] GetTwoRandomGames (int cantUse, int minItt, int maxItt, HyperGame[] games)
    {
        HyperGame[] list = new HyperGame[2];
        int candidates = 0;
        for (int k = minItt; k < maxItt; k++)
            if (k != cantUse && games[k].name != gameName) candidates++;
        if (candidates == 0)
            return new HyperGame[] { games[cantUse], games[cantUse] };

        for (int i = 0; i < 2; i++)
        {
            int itt2 = cantUse;
            // cantUse doubles as the draw-again marker: a rejected draw resets itt2 to it so the
            // loop repeats.
            while (itt2 == cantUse)
            {
                itt2 = Random.Range(minItt, maxItt);
				if (games [itt2].name == gameName) {
					itt2 = cantUse;
				} else {
					if (i > 0) {
						if (list [0] == games [itt2] && candidates > 1) {
							itt2 = cantUse;
						} else {
							list [i] = games [itt2];
						}
					} else {
						list [i] = games [itt2];
					}
				}
			}
        }

        return list;
    }

    void SetGame (int bannerItt, HyperGame game)
    {
        StartCoroutine(DownloadAndSetImg(banners[bannerItt].GetComponent<Image>(), game.crossPromo));
		gameNames [bannerItt] = game.name;
    }

	IEnumerator DownloadAndSetImg(Image image, string url)
	{
		Debug.Log (url);
        Texture2D texture = new Texture2D(1, 1);
		WWW www = new WWW(url);
		yield return www;

		www.LoadImageIntoTexture(texture);
		Sprite sprite = Sprite.Create(texture, new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
		image.sprite = sprite;
		image.enabled = true;
	}

    /// <summary>
    /// value is a banner index from 0 to 2, matching gameNames.
    /// </summary>
    public void ClickBannerPromo(int value)
    {
        string eventName = "Banner Promo Click";
        Dictionary<string, object> eventData = new Dictionary<string, object>();
        eventData.Add("Game Name", gameNames[value]);
        Analytics.CustomEvent(eventName, eventData);
    }
}
