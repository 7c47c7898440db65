/*
 * Store page for lives. It shows the total lives, sells a fixed bundle of lives for coins, and
 * hides the infinite-lives button while infinite lives are active. The total follows the lives
 * manager's change event, which is subscribed in Awake and removed in OnDestroy, and it is also
 * refreshed on each Open.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class LivesStoreScreen : StoreScreen
{
    public TextMeshProUGUI totalLivesText;

    [Space]
    public Button livesForCoinsButton;
    public TextMeshProUGUI livesForCoinsPriceText;
    public TextMeshProUGUI livesObtainedForCoinsText;

    [Space]
    public Button infiniteLivesButton;

    public override void Awake()
    {
        base.Awake();

        LivesManager.onTotalLivesChange.AddListener(OnTotalLivesChange);

        livesForCoinsButton.onClick.AddListener(OnLivesForCoinsButtonPress);
        infiniteLivesButton.onClick.AddListener(OnInfiniteLivesButtonPress);
    }

    private void Start()
    {
        // Price and bundle size are written once at start, so later changes to them are not
        // displayed.
        livesForCoinsPriceText.text = LivesManager.LivesForCoinsPrice.ToString();
        livesObtainedForCoinsText.text = "x" + LivesManager.LivesObtainedForCoins.ToString();
    }

    private void OnDestroy()
    {
        LivesManager.onTotalLivesChange.RemoveListener(OnTotalLivesChange);
    }

    public override void Open(System.Action onEnd = null)
    {
        base.Open(onEnd);

        OnTotalLivesChange(LivesManager.TotalLives);

        // Nothing in this class shows the button again once it has been hidden.
        if(LivesManager.InfiniteLives)
        {
            infiniteLivesButton.gameObject.SetActive(false);
        }

        gameObject.SetActive(true);
    }

    private void OnTotalLivesChange(int newValue)
    {
        totalLivesText.text = newValue.ToString();
    }

    private void OnLivesForCoinsButtonPress()
    {
        // Example: with a price of 50 and 30 coins, nothing happens. With 80 coins, 50 are spent
        // and the bundle's lives are added.
        if(CurrencyManager.CoinCount >= LivesManager.LivesForCoinsPrice)
        {
            CurrencyManager.CoinCount -= LivesManager.LivesForCoinsPrice;

            LivesManager.TotalLives += LivesManager.LivesObtainedForCoins;

            // The lives display is refreshed only when a LivesController instance exists.
            if(LivesController.Instance != null)
            {
                LivesController.Instance.UpdateTotalLivesOnUI();
            }
        }
    }

    private void OnInfiniteLivesButtonPress()
    {
        
    }
}
