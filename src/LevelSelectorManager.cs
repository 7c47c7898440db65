/*
 * Drives the level-selection screen: it keeps the index of the shown mountain in PlayerPrefs,
 * switches between mountains with exit and enter animations, and updates the apple, jigsaw and
 * coin counters. It also places the next-playable-level indicator and sends a chosen level to the
 * game or to the confirm screen. Unlocks, gold-apple completion and level animations are not run
 * straight away. They are queued as named main-menu events, and LevelSelectorMountain ends those
 * events by name once its animations finish.
 */
using RensaVia;
using RensaVia.AudioManagement;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Interaction starts enabled in Awake, and SelectLevel ignores taps while it is turned off.
/// </summary>
public class LevelSelectorManager : Singleton<LevelSelectorManager> {
	public const string CurrentMountainIndexKey = "CurrentMountainIndex";

	#region Inspector variables
	[CustomHeader("Counters")]
	public TMPro.TextMeshProUGUI coinCounterText;
	public TMPro.TextMeshProUGUI mountainAppleCounterText;
	public TMPro.TextMeshProUGUI mountainJigsawCounterText;

	[CustomHeader("Mountains")]
	public Transform mountainsContainer;
	public LevelSelectorMountain[] mountains;

	[CustomHeader("Screens")]
	public MountainSecretCharacterScreen mountainSecretCharacterScreen;
	public MountainCharacterScreen mountainCharacterScreen;
	public LevelSelectorConfirmScreen confirmScreen;

	[CustomHeader("Selection")]
	public Button previousMountainButton;
	public Button nextMountainButton;
	public RectTransform selectNode;
	public RectTransform[] selectionNodes;
	#endregion

	#region Variables
	[HideInInspector]
	public LevelSelectorElement currentLevel;

	[HideInInspector]
	public UnityEventT<MountainData> onMountainSelectectionChange = new UnityEventT<MountainData>();
	public NextPlayableLevelIndicator nextPlayableLevelIndicator;

	private bool interactable;
	#endregion

	#region Properties
	/// <summary>
	/// Saved across sessions in PlayerPrefs, so the screen reopens on the last mountain viewed. It
	/// reads 0, the first mountain, until something stores a value.
	/// </summary>
	public int CurrentMountainIndex {
		get {
			return PlayerPrefs.GetInt(CurrentMountainIndexKey);
		}
		set {
			PlayerPrefs.SetInt(CurrentMountainIndexKey, value);
		}
	}

	public LevelSelectorMountain CurrentMountain {
		get {
			return mountains[CurrentMountainIndex];
		}
		// Stores the mountain's position in mountains, so the value must be an element of that
		// array.
		set {
			CurrentMountainIndex = Array.IndexOf(mountains, value);
		}
	}
	#endregion

	#region Methods
	public override void Awake() {
		base.Awake();
		previousMountainButton.onClick.AddListener(OnPreviousMountainButtonPress);
		nextMountainButton.onClick.AddListener(OnNextMountainButtonPress);

		// Each lambda captures its own loop variable, so every unlock event queues the animation
		// for the mountain that raised it.
		foreach (LevelSelectorMountain mountain in mountains) {
			mountain.onUnlock.AddListener(() => OnMountainUnlock(mountain));
		}

		// These two listeners go only to the mountain that is current during Awake, so the
		// gold-apple event and the level animations are queued only for that mountain.
		CurrentMountain.MountainData.onAllGoldApplesObtain.AddListener(AddSecretCharacterUnlockMainMenuEvent);
		// Runs at the end of the mountain's Initialize, after its animatable levels have been
		// collected, so HasAnimatableLeves is already accurate here.
		CurrentMountain.onInitialize.AddListener(() => {
			if (CurrentMountain.HasAnimatableLeves) {
				AddAnimateLevelsMainMenuEvent();
			}
		});

		CurrencyManager.onCoinCountChange.AddListener(OnCoinCountChange);
		coinCounterText.GetComponentInParent<Button>().onClick.AddListener(() => {
			if (Application.isEditor) CurrencyManager.CoinCount += 100;
		});

		SetInteractableState(true);
	}

	private void Start() {
		// Counters and the indicator are set from the saved mountain before the mountains
		// initialize. Only the current mountain is passed true, and the others play their static
		// exit.
		UpdateMountainInformation();
		SetNextPlayableLevelIndicator();

		foreach (LevelSelectorMountain mountain in mountains) {
			mountain.Initialize(mountain == CurrentMountain);
		}
	}

	private void OnDestroy() {
		CurrencyManager.onCoinCountChange.RemoveListener(OnCoinCountChange);
	}

	[ContextMenu("Setup Mountains")]
	public void SetupMountains() {
		// Editor-time setup through the context menu. Children are collected including inactive
		// ones, and the mountain at position i gets the data at position i, so there must be at
		// least as many mountain children as data entries.
		mountains = mountainsContainer.GetComponentsInChildren<LevelSelectorMountain>(true);
		List<MountainData> mountainsData = LevelsAdministrator.MountainsData;

		for (int i = 0; i < mountainsData.Count; i++) {
			mountains[i].Setup(mountainsData[i]);
		}
	}

	private void UpdateMountainInformation() {
		// D2 pads to two digits, for example 7 of 30 apples shows as "07/30".
		mountainAppleCounterText.text = $"{CurrentMountain.MountainData.CurrentAppleCount:D2}/{CurrentMountain.MountainData.MaxAppleCount:D2}";
		mountainJigsawCounterText.text = $"{CurrentMountain.MountainData.CurrentJigsawCount:D2}/{CurrentMountain.MountainData.MaxJigsawCount:D2}";
	}

	public void SetInteractableState(bool state) {
		interactable = state;
	}

	/// <summary>
	/// Looks up the element for the mountain's LastUnlockedLevelId, for example id 3 reads
	/// levelElements[2]. An id of 0 shows no indicator. The indicator is shown only when that
	/// level's Unlocked flag is false, and levels 1 and 2 use the hand instead of the arrow.
	/// </summary>
	private void SetNextPlayableLevelIndicator() {
		int nextPlayableLevelId = CurrentMountain.MountainData.LastUnlockedLevelId;
		if (nextPlayableLevelId == 0) {
			return;
		}

		LevelSelectorElement element = CurrentMountain.levelElements[nextPlayableLevelId - 1];
		if (!element.levelData.Unlocked) {
			NextPlayableLevelIndicatorType type = NextPlayableLevelIndicatorType.Arrow;
			if (element.levelData.levelId == 1 ||
				element.levelData.levelId == 2) {
				type = NextPlayableLevelIndicatorType.Hand;
			}

			SetNextPlayableLevelIndicatorPosition(element.transform.position, type);
		}
	}

	public void SetNextPlayableLevelIndicatorPosition(Vector3 position, NextPlayableLevelIndicatorType indicatorType) {
		nextPlayableLevelIndicator.SetPosition(position);
		nextPlayableLevelIndicator.Show(indicatorType);
	}

	public void SelectLevel(LevelSelectorElement level) {
		if (!interactable) {
			return;
		}

		Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
		currentLevel = level;

		FunnelManager.TrySendEvent($"Level {level.levelData.levelId} Selected");

		// Right after the level tutorial, the tutorial flag is cleared and the level loads
		// directly with the selected character, skipping the confirm screen.
		if (LevelTutorialManager.TutorialJustDone) {
			LevelTutorialManager.TutorialJustDone = false;
			TutorialManager.Finish(TutorialKey.LevelTutorialComplete);

			GameManager.Instance.LoadLevel(currentLevel.levelData, CharacterSelectorManager.Instance.CurrentCharacter.characterData);
		} else {
			confirmScreen.Open(CurrentMountain);
		}
	}

	private void OnCoinCountChange(int newCoinCount) {
		coinCounterText.text = newCoinCount.ToString();
	}

	private void AddAnimateLevelsMainMenuEvent() {
		// The event name matches the EndEvent call that LevelSelectorMountain makes once its last
		// queued level animation ends.
		MainMenuController.Instance.AddEvent("AnimateMountainLevels", new MainMenuEvent(priority: 3, action: CurrentMountain.AnimateLevels));
	}

	private void AddSecretCharacterUnlockMainMenuEvent() {
		MainMenuController.Instance.AddEvent("SecretCharacterUnlock", new MainMenuEvent(priority: 2, action: OnSecretCharacterUnlock));
	}

	private void OnMountainUnlock(LevelSelectorMountain mountain) {
		// The event name matches the EndEvent call in LevelSelectorMountain after its unlock
		// animation and character screen finish.
		MainMenuController.Instance.AddEvent("MountainUnlock", new MainMenuEvent(priority: 4, action: () => AnimateMountainUnlock(mountain)));
	}

	private void AnimateMountainUnlock(LevelSelectorMountain mountain) {
		ChangeMountainSelection(mountain, mountain.StartUnlockAnimation);
	}

	/// <summary>
	/// The arrow buttons stay disabled until the enter animation reports its end, so two switches
	/// cannot overlap. The old mountain exits before CurrentMountain is reassigned. Counters, the
	/// indicator and listeners are refreshed only in the enter callback, followed by the optional
	/// extra action, such as the unlock animation.
	/// </summary>
	private void ChangeMountainSelection(LevelSelectorMountain mountain, Action onAnimationFinish = null) {
		Hyper.AudioManager.PlaySoundFromCollection(ACollectionType.ButtonPress);
		SetMountainSelectionButtonsInteraction(false);

		nextPlayableLevelIndicator.Hide();
		CurrentMountain.StartExitAnimation();
		CurrentMountain = mountain;
		selectNode.anchoredPosition = selectionNodes[CurrentMountainIndex].anchoredPosition;
		mountains[CurrentMountainIndex].StartEnterAnimation(() => {
			UpdateMountainInformation();
			SetMountainSelectionButtonsInteraction(true);
			SetNextPlayableLevelIndicator();
			onMountainSelectectionChange.Invoke(CurrentMountain.MountainData);

			if (onAnimationFinish != null) {
				onAnimationFinish();
			}
		});
	}

	private void SetMountainSelectionButtonsInteraction(bool state) {
		previousMountainButton.interactable = state;
		nextMountainButton.interactable = state;
	}

	private void OnPreviousMountainButtonPress() {
		// Wraps around, for example with 4 mountains, previous from index 0 goes to index 3.
		int newMountainIndex = CurrentMountainIndex - 1;
		if (newMountainIndex < 0) {
			newMountainIndex = mountains.Length - 1;
		}

		ChangeMountainSelection(mountains[newMountainIndex]);
	}

	private void OnNextMountainButtonPress() {
		// Wraps around, for example with 4 mountains, next from index 3 goes to index 0.
		int newMountainIndex = CurrentMountainIndex + 1;
		if (newMountainIndex > mountains.Length - 1) {
			newMountainIndex = 0;
		}

		ChangeMountainSelection(mountains[newMountainIndex]);
	}

	private void OnSecretCharacterUnlock() {
		mountainSecretCharacterScreen.Enable(CurrentMountain.MountainData.secretCharacter);
	}
	#endregion
}
