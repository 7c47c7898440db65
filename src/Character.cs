using UnityEngine;
using System;
using UnityEngine.Events;
using System.Collections;
using System.Collections.Generic;

public class Character : CharacterBase
{
    public CharacterFlipInfo FlipInfo { get; private set; }
    public float defaultFlipTime;
    public float currentFlipTime;
    public bool canFlip;

    /// <summary>
    /// Buffers a swipe made during a flip. The rules in OnSwipe keep at most one entry here.
    /// EndFlip drains it through CheckInputQueue.
    /// </summary>
    private Queue<Vector2Int> inputQueue = new Queue<Vector2Int>();
    /// <summary>
    /// Holds 0 when idle. During a flip it holds that flip's horizontal direction
    /// (FlipInfo.Direction.x). OnSwipe uses it to tell whether a swipe arrived mid-flip.
    /// </summary>
    private int currentFlipDirection = 0;
    public Transform modelRoot;
    [HideInInspector] public CharacterModel model;

    private Transform positionTransform;
    public Transform PositionTransform
    {
        get
        {
            // Created lazily on first access. Update writes to the backing field directly, so it
            // relies on this getter having run first.
            if (positionTransform == null)
            {
                positionTransform = new GameObject("PositionTransform").transform;
            }
            return positionTransform;
        }
    }

    private Transform linearPositionTransform;
    /// <summary>
    /// Tracks motion along the level's line. Each flip forces x to 0, shifts y by half a unit per
    /// vertical step and advances z by twice FlipInfo.Right.z.
    /// </summary>
    public Vector3 LinearPosition { get; private set; }
    public Vector3 Position { get; private set; }

    public Vector2Int PositionInLevel { get; private set; }
    public Animator Animator { get; private set; }

    [CustomHeader("Gold Apple Effects", FontStyle.Normal)]
    public Animator goldAppleTrailAnimator;

    [HideInInspector] public UnityEvent onFlipStart = new UnityEvent();
    [HideInInspector] public UnityEvent onFlipEnd = new UnityEvent();

    [CustomHeader("Development", FontStyle.Normal)]
    public bool uncollidable = false;
    public float fastFlipTime;

    private CharacterDamagableInteraction damagableInteraction;
    private CharacterTrapInteraction trapInteraction;
    private CharacterHoleInteraction holeInteraction;

    /// <summary>
    /// Subscribes to level, button and swipe events. LevelManager, CharacterFlipButtonsController
    /// and a VirtualSwipeZone must already exist when this runs. ApplesManager is optional.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        this.Animator = GetComponent<Animator>();
        this.model = GetComponentInChildren<CharacterModel>();

        LevelManager.Instance.onLevelFail.AddListener(OnLevelFail);

        if (ApplesManager.Instance != null)
        {
            ApplesManager.Instance.onAppleAdd.AddListener(OnAppleAdd);
            ApplesManager.Instance.onGoldAppleLost.AddListener(OnGoldAppleLost);
        }

        CharacterFlipButtonsController.Instance.leftButton.onPress.AddListener(() => OnFlipButtonPress(-1));
        CharacterFlipButtonsController.Instance.rightButton.onPress.AddListener(() => OnFlipButtonPress(1));
        FindObjectOfType<VirtualSwipeZone>().onSwipe.AddListener(OnSwipe);

        damagableInteraction = GetComponent<CharacterDamagableInteraction>();
        trapInteraction = GetComponent<CharacterTrapInteraction>();
        holeInteraction = GetComponent<CharacterHoleInteraction>();

        // Follows LinearPosition each frame in Update.
        this.linearPositionTransform = new GameObject("LinearPositionTransform").transform;
    }

    private void Start()
    {
        // Detaches the trail so the character's rotation no longer carries it. The flip tween
        // places it at Position every frame instead.
        this.goldAppleTrailAnimator.transform.SetParent(null);
        this.FlipInfo = new CharacterFlipInfo(this.transform);

        this.currentFlipTime = this.defaultFlipTime;

        this.canFlip = true;

        this.LinearPosition = this.transform.position;
        this.Position = this.transform.position;
    }

    private void Update()
    {
        // After a fail or completion, the helper transforms stop following the tracked positions.
        if (LevelManager.Instance.LevelFail || LevelManager.Instance.LevelComplete)
            return;

        this.positionTransform.position = this.Position;
        this.linearPositionTransform.position = this.LinearPosition;
    }

    private void OnTriggerEnter(Collider collider)
    {
        // Each tag is tested separately, so one collider can trigger only the branch whose tag it
        // carries.
        if (collider.CompareTag("Coin"))
        {
            PickupCoin(collider);
        }

        if (collider.CompareTag("Apple"))
        {
            PickupApple(collider);
        }

        if (collider.CompareTag("Jigsaw"))
        {
            PickupJigsaw(collider);
        }

        if (collider.CompareTag("Flag"))
        {
            LevelManager.Instance.CompleteLevel();
            CharacterBase.Audio.PlayFinishSound();
        }

    }

    private void OnSwipe(Vector2Int swipeDirection)
    {
        // Buffering happens only mid-flip. For example, flipping right (1) and swiping (-1,1)
        // queues it, while swiping (1,1) is dropped. A swipe that differs from the buffered one
        // replaces it. When idle, the queue is untouched.
        if (currentFlipDirection != 0)
        {
            if (inputQueue.Count == 0)
            {
                if (currentFlipDirection != swipeDirection.x)
                {
                    inputQueue.Enqueue(swipeDirection);
                }
            }
            else
            {
                if (!inputQueue.Contains(swipeDirection))
                {
                    inputQueue.Clear();
                    inputQueue.Enqueue(swipeDirection);
                }
            }
        }

        // Always attempted. Mid-flip, canFlip is false, so this returns at once and only the
        // buffered copy counts.
        this.StartFlip(swipeDirection.x, swipeDirection.y);
    }

    private void OnFlipButtonPress(int direction)
    {
        if (LevelManager.Instance.LevelComplete)
            return;

        FunnelManager.TrySendEvent(string.Format("Level {0} First Tap", LevelManager.Instance.LevelData.levelId));

        // Buttons always flip upward (vertical direction 1).
        this.StartFlip(direction, 1);
    }

    public void StartFlip(int horizontalDirection, int verticalDirection)
    {
        if (!this.canFlip)
            return;

        // The first accepted flip is what starts the game.
        if (!LevelManager.Instance.LevelStarted)
            LevelManager.Instance.StartGame();

        // FlipInfo must reflect this move before the trap and damage checks run. If either check
        // reports a hit, the flip is abandoned with canFlip still true.
        FlipInfo.Update(this.transform.position, horizontalDirection, verticalDirection);

        if (trapInteraction.Check()) return;
        if (damagableInteraction.Check()) return;

        CharacterBase.Audio.PlayFlipSound();

        this.Animator.Play("Empty");

        this.onFlipStart.Invoke();

        Vector3 linearStartPosition = this.LinearPosition;
        // Example: from (0,1,4), flipping up with Right.z = 1 gives a target of (0,1.5,6).
        Vector3 linearTargetPosition = new Vector3(0, linearStartPosition.y + 0.5f * verticalDirection, linearStartPosition.z + (FlipInfo.Right * 2).z);

        Vector3 startPosition = this.Position;
        // The target is built from the real transform position plus one unit toward the chosen
        // side, plus half a unit per vertical step. The lerp, however, starts from the tracked
        // Position.
        Vector3 targetPosition = this.transform.position + ((FlipInfo.Direction.x == -1) ? FlipInfo.Left : FlipInfo.Right).normalized + Vector3.up * 0.5f * verticalDirection;

        // Lets OnSwipe recognise input that arrives while this flip runs.
        currentFlipDirection = FlipInfo.Direction.x;

        this.canFlip = false;
        // True when the character is not exactly upright, e.g. upside down after a flip. It tells
        // the model which way to lerp.
        bool inverse = this.transform.up.y != 1;

        // Tweens 0 to 1 over currentFlipTime. Rotation uses the per-frame progress delta, so the
        // deltas add up to a 180 degree turn in the vertical direction. The positions use the
        // absolute tween value.
        Tween.Create(base.gameObject, "Flip",false,0,1,currentFlipTime,
            (tween) =>
            {
                this.transform.RotateAround(FlipInfo.RotationPivot, FlipInfo.RotationAxis, verticalDirection * tween.DeltaProgress * 180f);
                this.model.LerpToPoint(inverse, tween.Value);


                this.LinearPosition = Vector3.Lerp(linearStartPosition, linearTargetPosition, tween.Value);
                this.Position = Vector3.Lerp(startPosition, targetPosition, tween.Value);
                this.goldAppleTrailAnimator.transform.position = this.Position;

            },
             (tween) => 
             {
                 EndFlip();
             });
    }

    private void EndFlip()
    {
        // On a failed level, canFlip stays false and no more flips start.
        if (LevelManager.Instance.LevelFail)
            return;

        // Level progress is updated from the landing platform before trap and hole handling.
        CheckForLevelBasePlatform();

        trapInteraction.CheckForFirstInteraction();

        // Falling into a hole ends here, so canFlip is not restored and queued input is not
        // replayed.
        if (holeInteraction.Check()) return;

        this.Animator.Play("FlipBounce");

        currentFlipDirection = 0;
        this.canFlip = true;
        this.onFlipEnd.Invoke();

        // Runs last, after canFlip is true again, so the buffered flip can actually start.
        CheckInputQueue();
    }

    private void CheckForLevelBasePlatform()
    {
        RaycastHit hit = new RaycastHit();

        // Looks up to one unit below for a LevelBasePlatform. A miss leaves PositionInLevel
        // unchanged.
        if (Physics.Raycast(this.transform.position, Vector3.down, out hit, 1.0f))
        {
            if (hit.collider != null)
            {
                LevelBasePlatform platform = hit.collider.GetComponent<LevelBasePlatform>();

                if (platform != null)
                {
                    PositionInLevel = platform.position;
                    LevelManager.Instance.UpdateLevelProgress();
                }
            }
        }
    }

    private void CheckInputQueue()
    {
        if (inputQueue.Count > 0)
        {
            Vector2Int swipeDirection = inputQueue.Dequeue();
            // StartFlip may still refuse this input, for example on a trap. The entry is discarded
            // either way.
            StartFlip(swipeDirection.x, swipeDirection.y);
        }
    }

    /// <summary>
    /// Teleports the character and resets both tracked positions, so the next flip interpolates
    /// from here.
    /// </summary>
    public void MoveToPosition(Vector3 newPosition)
    {
        this.transform.position = newPosition;

        this.LinearPosition = newPosition;
        this.Position = newPosition;
    }

    private void PickupCoin(Collider collider)
    {
        // Stops the pickup's animation before it is handed to the manager.
        collider.GetComponent<Animator>().enabled = false;

        // In tutorial mode, coins go to LevelTutorialManager instead of LevelManager.
        if (!LevelManager.Instance.tutorialMode)
        {
            LevelManager.Instance.PickupCoin(collider.transform);
        }
        else
        {
            LevelTutorialManager.Instance.PickupCoin(collider.transform);
        }

        ParticleManager.PlayParticle("CoinPickup", collider.transform.position, Quaternion.identity);
        CharacterBase.Audio.PlayCoinPickupSound();
    }

    private void PickupApple(Collider collider)
    {
        Apple apple = collider.GetComponent<Apple>();
        apple.Pickup();
    }

    private void PickupJigsaw(Collider collider)
    {
        collider.GetComponent<Animator>().enabled = false;
        LevelManager.Instance.PickupJigsaw(collider.transform);

        ParticleManager.PlayParticle("JigsawPickup", collider.transform.position, Quaternion.identity);
        CharacterBase.Audio.PlayJigsawPickupSound();
    }

    private void OnAppleAdd(TemporalAppleData temporalAppleData)
    {

    }

    private void OnGoldAppleLost()
    {

    }

    /// <summary>
    /// Blocks further flips and freezes the character's animation.
    /// </summary>
    private void OnLevelFail()
    {
        this.canFlip = false;
        this.Animator.enabled = false;
    }

    public IInteractable CheckForInteractableBelow(LayerMask layerMask)
    {
        RaycastHit hit = new RaycastHit();

        // Probes half a unit down, filtered by layerMask. It returns null on a miss or when the
        // hit object has no IInteractable.
        if (Physics.Raycast(this.transform.position, Vector3.down, out hit, 0.5f, layerMask))
        {
            if (hit.collider != null)
            {
                return hit.collider.GetComponent<IInteractable>();
            }
        }

        return null;
    }

    public T CheckForObjectTypeBelow<T>(LayerMask layerMask)
    {
        RaycastHit hit = new RaycastHit();

        if (Physics.Raycast(this.transform.position, Vector3.down, out hit, 0.5f, layerMask))
        {
            if (hit.collider != null)
            {
                return hit.collider.GetComponent<T>();
            }
        }

        // Returns default(T) on a miss, i.e. null for reference types.
        return default(T);
    }


}
