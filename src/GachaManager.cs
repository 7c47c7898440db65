/*
 * Main-menu store unlock button: it shows only when characters remain to unlock and coins reach
 * unlockPrice, refreshes on every coin count change, and opens the store on press. When the last
 * loaded level has id 1 and the tutorial can trigger, it queues a free unlock tutorial popup in
 * the main menu queue. Start keeps the button hidden until that tutorial is finished.
 */
using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class GachaManager : Singleton<GachaManager>
{
    public static int UnlockPrice { get { return Instance.unlockPrice; } }

    public int unlockPrice;

    public Button gachaButton;
    public TextMeshProUGUI gachaButtonPriceText;


    public override void Awake()
    {
        base.Awake();

        gachaButton.onClick.AddListener(OpenScreen);

        CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);

        // Queued in Awake so the event is in MainMenuController's list before its Start orders and
        // runs the queue.
        AddGachaTutorialMainMenuEvent();
    }

    private void Start()
    {
        gachaButtonPriceText.text = unlockPrice.ToString();

        if (CharactersDataAdministrator.HasUnlockeableCharacters)
        {
            // For example, with unlockPrice 500, 499 coins hide the button and 500 show it.
            gachaButton.gameObject.SetActive((CurrencyManager.CoinCount >= unlockPrice));
        }
        else
        {
            gachaButton.gameObject.SetActive(false);
        }

        //first time gacha is disabled while you play the first level tutorial
        if (!TutorialManager.Finished(TutorialKey.FreeGacha))
        {
            gachaButton.gameObject.SetActive(false);
        }
    }

    private void OnDestroy()
    {
        // The coin event is static, so the listener is removed to stop calls reaching a destroyed
        // object.
        CurrencyManager.onCoinCountChange.RemoveListener(OnCoinCountChange);
    }

    private void AddGachaTutorialMainMenuEvent()
    {
        if (GameManager.Instance.levelDataForCurrentLevel != null && GameManager.Instance.levelDataForCurrentLevel.levelId == 1 && TutorialManager.CanTrigger(TutorialKey.FreeGacha))
        {
            MainMenuController.Instance.AddEvent("GachaTutorial", new MainMenuEvent(0, () =>
            {
                TutorialManager.Trigger(TutorialKey.FreeGacha);
            }));
        }
    }

    public void OpenScreen()
    {
        Hyper.AudioManager.PlaySoundFromCollection(RensaVia.AudioManagement.ACollectionType.ButtonPress);

        StoreManager.Open(StoreScreenType.Gacha, StoreScreenType.Lives, StoreScreenType.IAP);
    }

    private void OnCoinCountChange(int newCointCount)
    {
        if (CharactersDataAdministrator.HasUnlockeableCharacters)
        {
            gachaButton.gameObject.SetActive((newCointCount >= unlockPrice) && TutorialManager.Finished(TutorialKey.FreeGacha));
        }
        else
        {
            gachaButton.gameObject.SetActive(false);
        }
    }
}
