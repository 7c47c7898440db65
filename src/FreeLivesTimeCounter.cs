/*
 * Shows the free-lives count and a countdown to the next free life, polling LivesManager every
 * frame for the text and fill bar. It also subscribes to LivesManager's change event in Awake,
 * unsubscribing in OnDestroy, and sets the animator's Ready flag when the count reaches the
 * maximum.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class FreeLivesTimeCounter : MonoBehaviour
{
    private const int MaxFreeLivesCount = LivesManager.MaxFreeLives;

    public TextMeshProUGUI leftTimeText;
    public Image leftTimeSlider;
    public TextMeshProUGUI livesText;

    private Animator animator;

    void Awake()
    {
        animator = GetComponent<Animator>();
        LivesManager.onFreeLivesChange.AddListener(OnFreeLivesChange);
    }

    void Start()
    {
        if (LivesManager.FreeLives == MaxFreeLivesCount)
            SetClaimState(true);
    }

    void Update()
    {
        // Zero is shown bare; any other count gets a plus sign.
        livesText.text = $"{(LivesManager.FreeLives == 0 ? string.Empty : "+")}{LivesManager.FreeLives}";

        System.TimeSpan leftTimeForOneFreeLive = LivesManager.LeftTimeForOneFreeLive;
        leftTimeText.text = leftTimeForOneFreeLive.ToString(@"mm\:ss");

        // The fill grows as time runs out: with TimeForAddFreeLive at 600 and 150 seconds left, 1
        // - 150/600 gives 0.75.
        leftTimeSlider.fillAmount = 1 - (float)leftTimeForOneFreeLive.TotalSeconds / LivesManager.TimeForAddFreeLive;
    }

    private void OnDestroy()
    {
        LivesManager.onFreeLivesChange.RemoveListener(OnFreeLivesChange);
    }

    public void SetClaimState(bool newState)
    {
        animator.SetBool("Ready", newState);
    }

    private void OnFreeLivesChange(int newFreeLives)
    {
        if (LivesManager.FreeLives == 0)
            livesText.text = newFreeLives.ToString();
        else
            livesText.text = $"+{newFreeLives}";

        SetClaimState(newFreeLives == MaxFreeLivesCount);
    }
}
