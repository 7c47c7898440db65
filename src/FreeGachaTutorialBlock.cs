/*
 * Tutorial step for the free gacha pull. On trigger it shows an overlay screen with the message
 * for its key, and hides it on finish. Its button sends a funnel event and opens the gacha screen.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class FreeGachaTutorialBlock : TutorialBlockBase 
{
    public GameObject tutorialScreen;
    public Button gachaButton;

    public TextMeshProUGUI messageText;

    public override void Awake()
    {
        base.Awake();

        gachaButton.onClick.AddListener(OnGachaButtonPress);
    }

    public override void OnTrigger()
    {
        base.OnTrigger();

        messageText.text = TutorialManager.Blocks[key].message;
        tutorialScreen.SetActive(true);
    }

    public override void OnFinish()
    {
        base.OnFinish();

        tutorialScreen.SetActive(false);
    }

    private void OnGachaButtonPress()
    {
        // Send funnel transition to store event
        FunnelManager.TrySendEvent("Free Gacha Tap");

        GachaManager.Instance.OpenScreen();
    }
}
