/*
 * Drives the lives area of the selection screen: it shows the stored total, hides the total and
 * the free-lives timer until their tutorials are finished, and opens the lives store. It also
 * moves refilled free lives into the total. Counts and timing all come from LivesManager, and this
 * class only turns them into UI, flying hearts and tutorial triggers.
 */
using RensaVia.AudioManagement;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class LivesController : Singleton<LivesController> {
	public GameObject totalLivesCounter;
	public Button totalLivesButton;
	public Transform totalLivesHeart;
	public TextMeshProUGUI totalLivesText;

	[Space]
	public FreeLivesTimeCounter freeLivesTimeCounter;
	public GameObject claimHeartPrefab;
	public Button claimButton;

	public override void Awake() {
		base.Awake();
		MainMenuController.Instance.onInteractionEnable.AddListener(OnMainMenuInteractionEnable);
		totalLivesButton.onClick.AddListener(OnTotalLivesButtonPress);
		claimButton.onClick.AddListener(OnClaimButtonPress);
	}

	private void Start() {
		if (!TutorialManager.Finished(TutorialKey.LiveOut)) {
			totalLivesCounter.SetActive(false);
		}
		if (!TutorialManager.Finished(TutorialKey.OutOfLives)) {
			freeLivesTimeCounter.gameObject.SetActive(false);
		}

		UpdateTotalLivesOnUI();
	}

	/// <summary>
	/// When the menu becomes interactive with no lives left, the out-of-lives tutorial runs. Its
	/// completion callback reveals the timer and fills the free lives to the maximum.
	/// </summary>
	private void OnMainMenuInteractionEnable() {
		if (!LivesManager.LivesAvailable) {
			TutorialManager.Trigger(TutorialKey.OutOfLives, () => {
				freeLivesTimeCounter.gameObject.SetActive(true);
				LivesManager.ResetFreeLivesToMax();
			});
		}
	}

	public void UpdateTotalLivesOnUI() {
		totalLivesText.text = LivesManager.TotalLives.ToString();
	}

	private void OnTotalLivesButtonPress() {
		StoreManager.Open(StoreScreenType.Lives, new[] { StoreScreenType.IAP });
	}

	private void OnClaimButtonPress() {
		// With nothing refilled, the claim button acts as a store button.
		if (LivesManager.FreeLives == 0) {
			StoreManager.Open(StoreScreenType.Lives, new[] { StoreScreenType.IAP });
			return;
		}

		Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.PlayButtonPress);
		// Spawns one heart per free life, flying from the timer to the total heart. Each arrival
		// refreshes the text, so the shown total catches up as the hearts land.
		for (int i = 0; i < LivesManager.FreeLives; i++) {
			Transform heart = Instantiate(claimHeartPrefab, freeLivesTimeCounter.livesText.transform.position, Quaternion.identity).transform;
			TransformLerper.MoveToCanvas(heart, totalLivesHeart, Quaternion.identity, heart.localScale / 2f, UpdateTotalLivesOnUI);
		}

		// The stored total rises right away. ResetFreeLives then restarts the refill while keeping
		// the progress toward the next life.
		LivesManager.TotalLives += LivesManager.FreeLives;
		LivesManager.ResetFreeLives();

		// The free-lives tutorial is triggered only when finishing the out-of-lives tutorial
		// returns true.
		if (TutorialManager.Finish(TutorialKey.OutOfLives)) {
			TutorialManager.Trigger(TutorialKey.FreeLivesClaim);
		}
	}
}
