/*
 * Represents one mountain on the selection screen: it builds its level elements in the editor,
 * sets its locked, unlocked or hidden animator state at startup, and plays enter, exit and unlock
 * animations for the manager. Levels that need animating are collected during Initialize and then
 * played one at a time. Each element's end event starts the next, and the last one ends the
 * "AnimateMountainLevels" main-menu event.
 */
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;

public class LevelSelectorMountain : MonoBehaviour {
	#region Variables
	[HideInInspector]
	public UnityEvent onInitialize = new UnityEvent();

	[HideInInspector]
	public UnityEvent onUnlock = new UnityEvent();

	[SerializeField]
	[HideInInspector]
	private MountainData mountainData;

	public TextMeshProUGUI applesForUnlockText;

	[SerializeField]
	[HideInInspector]
	private LevelSelectorElement defaultLevelElement;

	public Vector3[] levelElementPositions;

	[HideInInspector]
	public LevelSelectorElement[] levelElements;

	/// <summary>
	/// Queue of elements still waiting to animate, consumed from the front.
	/// </summary>
	private List<LevelSelectorElement> animatableLeves = new List<LevelSelectorElement>();
	private Action onEnterAnimationEnd;
	private Animator animator;
	#endregion

	#region Properties
	public MountainData MountainData {
		get {
			return mountainData;
		}
	}

	public bool HasAnimatableLeves {
		get {
			return animatableLeves.Count > 0;
		}
	}
	#endregion

	#region Methods
	private void Awake() {
		// Forwards the data's unlock to this component's own event, which the manager listens to.
		mountainData.onUnlock.AddListener(onUnlock.Invoke);
		animator = GetComponent<Animator>();
	}

	private void OnDestroy() {
		mountainData.onUnlock.RemoveAllListeners();
		mountainData.onJigsawTake.RemoveAllListeners();
		mountainData.onAllJigsawsTake.RemoveAllListeners();
		mountainData.onAllGoldApplesObtain.RemoveAllListeners();
	}

	/// <summary>
	/// Keeps only the first child of "Levels" as a template, destroys every other element, and
	/// clones the template until there is one per position. For example, 12 positions gives 11
	/// clones plus the template. Elements are then read in hierarchy order and matched by index to
	/// positions and to mountainData.levelsData, which must hold at least that many entries.
	/// DestroyImmediate is used because this runs outside play mode.
	/// </summary>
	public void Setup(MountainData mountainData) {
		this.mountainData = mountainData;

		Transform levelsTransform = transform.Find("Levels");
		defaultLevelElement = levelsTransform.GetChild(0).GetComponent<LevelSelectorElement>();

		LevelSelectorElement[] elements = gameObject.GetComponentsInChildren<LevelSelectorElement>();
		foreach (var element in elements) {
			if (element != defaultLevelElement) {
				DestroyImmediate(element.gameObject);
			}
		}

		for (int i = 0; i < levelElementPositions.Length - 1; i++) {
			GameObject element = Instantiate(defaultLevelElement, levelsTransform).gameObject;
			element.name = defaultLevelElement.name;
		}

		levelElements = gameObject.GetComponentsInChildren<LevelSelectorElement>();
		for (int i = 0; i < levelElements.Length; i++) {
			levelElements[i].transform.localPosition = levelElementPositions[i];
			levelElements[i].SetupComponents(mountainData.levelsData[i]);
		}
	}

	public void Initialize(bool defaultMountain) {
		// StaticUnlock is set only for a mountain that is not yet marked Unlocked and is no longer
		// locked.
		if (!mountainData.Unlocked) {
			animator.SetBool("StaticUnlock", !mountainData.Lock);
		}

		mountainData.Initialize();

		// Compares the total apple count across all mountains with this mountain's unlock
		// requirement.
		applesForUnlockText.text = $"{LevelsAdministrator.CurrentTotalAppleCount:D2}/{mountainData.appleCountToUnlock:D2}";

		if (!mountainData.Lock) {
			// Reads needsAnimate, which each element sets in its level-data initialize handler.
			// Locked mountains queue nothing.
			CheckForAnimatableLevels();
		}

		if (!defaultMountain) {
			// Mountains other than the current one jump straight to their exited state without
			// animating.
			animator.SetTrigger("StaticExit");
		}

		onInitialize.Invoke();
	}

	public void StartUnlockAnimation() {
		animator.SetTrigger("Unlock");
	}

	private void OnUnlockAnimationEnd() {
		// After the character screen closes, the queued levels animate and the "MountainUnlock"
		// event ends.
		LevelSelectorManager.Instance.mountainCharacterScreen.Enable(mountainData.defaultCharacter, () => {
			AnimateLevels();
			MainMenuController.Instance.EndEvent("MountainUnlock");
		});
	}

	private void CheckForAnimatableLevels() {
		foreach (LevelSelectorElement element in levelElements) {
			if (element.needsAnimate) {
				animatableLeves.Add(element);
				element.onAnimationsEnd.AddListener(OnLevelAnimationsEnd);
			}
		}
	}

	/// <summary>
	/// Requires at least one queued element, because it reads index 0. The following elements start
	/// from OnLevelAnimationsEnd.
	/// </summary>
	public void AnimateLevels() {
		animatableLeves[0].StartAnimations();
		animatableLeves.RemoveAt(0);
	}

	private void OnLevelAnimationsEnd() {
		if (HasAnimatableLeves) {
			animatableLeves[0].StartAnimations();
			animatableLeves.RemoveAt(0);
		} else {
			MainMenuController.Instance.EndEvent("AnimateMountainLevels");
		}
	}

	public void StartEnterAnimation(Action onAnimationEnd) {
		onEnterAnimationEnd = onAnimationEnd;
		// The object is activated first because the Animator only runs on an active object.
		gameObject.SetActive(true);
		animator.SetTrigger("Enter");
	}

	public void StartExitAnimation() {
		animator.SetTrigger("Exit");
	}

	public void EnterAnimationEnd() {
		if (onEnterAnimationEnd != null) {
			onEnterAnimationEnd();
		}
	}
	#endregion
}
