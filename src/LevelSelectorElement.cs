/*
 * Shows one level button on a mountain, with its apple count, jigsaw and gold-apple markers, and
 * gates its selection on the level's lock. When the level data initializes, it sets animator bools
 * in pairs: a static state for progress already shown, and an animate state for progress just
 * earned, with a matching sound. Progress just earned also sets needsAnimate. StartAnimations
 * later plays those states and reports back through onAnimationsEnd.
 */
using RensaVia.AudioManagement;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class LevelSelectorElement : MonoBehaviour {
	#region Variables
	[HideInInspector]
	public UnityEvent onAnimationsEnd = new UnityEvent();

	public LevelData levelData;
	public bool needsAnimate;

	private bool unlocked;
	public TextMeshProUGUI appleCounterText;
	public Button selectButton;

	public Animator animator;
	#endregion

	#region Methods
	private void Awake() {
		selectButton.onClick.AddListener(OnSelectButtonPress);
		levelData.onInitializeStart.AddListener(OnLevelDataInitilize);
	}

	private void OnDestroy() {
		levelData.onInitializeStart.RemoveAllListeners();
		levelData.onUnlock.RemoveAllListeners();
		levelData.onComplete.RemoveAllListeners();
		levelData.onGoldAppleObtain.RemoveAllListeners();
		levelData.onJigsawTake.RemoveAllListeners();
	}

	public void SetupComponents(LevelData levelData) {
		this.levelData = levelData;
	}

	private void OnLevelDataInitilize() {
		unlocked = levelData.Unlocked;

		if (unlocked) {
			FunnelManager.TrySendEvent($"Level {levelData.levelId} Unlock");
		}

		// StaticUnlock means the level is open but has no pending unlock animation. AnimateUnlock
		// plays when Unlocked is true. The jigsaw and gold-apple pairs below follow the same
		// pattern.
		animator.SetBool("StaticUnlock", levelData.Unlocked == false && levelData.Lock == false);
		animator.SetBool("AnimateUnlock", levelData.Unlocked);

		if (levelData.JigsawTaked) {
			Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.JigsawObtain);
		}
		animator.SetBool("StaticJigsaw", levelData.JigsawTaked == false && levelData.JigsawTake);
		animator.SetBool("AnimateJigsaw", levelData.JigsawTaked);

		if (levelData.GoldAppleObtained) {
			Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ApplePickup);
		}
		animator.SetBool("StaticGoldApple", levelData.GoldAppleObtained == false && levelData.GoldAppleObtain);
		animator.SetBool("AnimateGoldApple", levelData.GoldAppleObtained);

		appleCounterText.text = levelData.CurrentAppleCount.ToString();

		// The mountain reads this flag to decide whether the element joins its animation queue.
		needsAnimate = levelData.Unlocked || levelData.JigsawTaked || levelData.GoldAppleObtained;
	}

	private void OnSelectButtonPress() {
		// Taps on locked levels are ignored.
		if (!levelData.Lock) {
			LevelSelectorManager.Instance.SelectLevel(this);
		}
	}

	public void StartAnimations() {
		StartCoroutine(Animate());
	}

	private IEnumerator Animate() {
		// Waits until the end of the frame before setting the Animate bool.
		yield return new WaitForEndOfFrame();
		animator.SetBool("Animate", true);
	}

	/// <summary>
	/// A level that just unlocked moves the indicator onto itself, with the hand for levels 1 and
	/// 2. The end event then lets the mountain start its next queued element.
	/// </summary>
	private void OnAnimationsEnd() {
		if (unlocked) {
			LevelSelectorManager.Instance.SetNextPlayableLevelIndicatorPosition(
				position: transform.position,
				indicatorType: (levelData.levelId == 1 || levelData.levelId == 2) ? NextPlayableLevelIndicatorType.Hand : NextPlayableLevelIndicatorType.Arrow);
		}
		onAnimationsEnd.Invoke();
	}
	#endregion
}
