/*
 * Fills a fixed set of game entry objects from the cross-promotion list, in list order. It
 * subscribes to SuccessGamesEvent for its whole lifetime and also reads the cached list each time
 * it is enabled.
 */
using UnityEngine;
using RensaVia.CrossPromotion;

public class HyperCrossList : MonoBehaviour
{
    public HyperCrossGameObject[] items;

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
        HandleGames(CrossPromotionState.games);
    }

    void HandleGames(HyperGame[] games)
    {
        if (games == null)
            return;

        // Stops at the shorter of the two arrays, so extra items keep their previous game.
        for (int i = 0; i < items.Length && i < games.Length; i++)
        {
                items[i].game = games[i];
        }
    }
}
