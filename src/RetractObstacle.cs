/*
 * Cycles an animator between Appear and Disappear states using coroutines. Start snaps to the end
 * of Disappear and waits initialDelay. After that, appear and disappear alternate indefinitely,
 * each preceded by its own executionDelay. Each phase sets the animator speed so the clip fits
 * executionDuration, then restores it to 1. The Force methods stop the loop and play a single
 * phase. The settings round-trip through JSON as a level object, and the Setup context menu fills
 * in clip lengths.
 */
using System.Collections;
using UnityEngine;

public class RetractObstacle : MonoBehaviour
{
    public RetractObstacleSettings settings;

    private Coroutine appearCoroutine;
    private Coroutine disappearCoroutine;

    private Animator animator;

    public virtual void Awake()
    {
        animator = GetComponent<Animator>();
    }
    public virtual void Start()
    {
        // Normalized time 1 on layer 0 starts the object in the end pose of its Disappear state.
        animator.Play(settings.disappear.StateName, 0, 1);
        // Stored in appearCoroutine so the Force methods can stop it during the initial delay.
        // StartBehaviour then overwrites the field with the appear phase.
        appearCoroutine = StartCoroutine(StartBehaviour());
    }

    private IEnumerator StartBehaviour()
    {
        yield return new WaitForSeconds(settings.initialDelay);

        // The first appear skips its executionDelay, because initialDelay already served as the
        // wait.
        appearCoroutine = StartCoroutine(Appear(false, true));
    }
    private IEnumerator Appear(bool applyDelay, bool autoNext)
    {
        if (applyDelay)
            yield return new WaitForSeconds(settings.appear.executionDelay);

        // For example, a 0.5 s clip with executionDuration 0.25 plays at speed 2.
        animator.speed = settings.appear.ExecutionSpeed;
        animator.Play(settings.appear.StateName);
        yield return new WaitForSeconds(settings.appear.executionDuration);
        animator.speed = 1;

        if (autoNext)
            disappearCoroutine = StartCoroutine(Disappear(true, true));
    }
    private IEnumerator Disappear(bool applyDelay, bool autoNext)
    {
        if (applyDelay)
            yield return new WaitForSeconds(settings.disappear.executionDelay);

        animator.speed = settings.disappear.ExecutionSpeed;
        animator.Play(settings.disappear.StateName);
        yield return new WaitForSeconds(settings.disappear.executionDuration);
        animator.speed = 1;

        // Each phase starts the next and updates the matching handle, so the Force methods stop
        // whichever phase is currently running.
        if (autoNext)
            appearCoroutine = StartCoroutine(Appear(true, true));
    }

    #region ForceMethods

    public void ForceAppearAndStop()
    {
        if (appearCoroutine != null)
            StopCoroutine(appearCoroutine);

        if (disappearCoroutine != null)
            StopCoroutine(disappearCoroutine);

        // autoNext is false and there is no delay, so the cycle ends after this one phase.
        StartCoroutine(Appear(false, false));
    }
    public void ForceDisappearAndStop()
    {
        if (appearCoroutine != null)
            StopCoroutine(appearCoroutine);

        if (disappearCoroutine != null)
            StopCoroutine(disappearCoroutine);

        StartCoroutine(Disappear(false, false));
    }

    #endregion

    #region
    [ContextMenu("Setup")]
    public void Setup()
    {
        AnimationClip[] animationClips = GetComponent<Animator>().runtimeAnimatorController.animationClips;
        foreach (AnimationClip animationClip in animationClips)
        {
            // A clip name containing both "Appear" and "Disappear" fills only the disappear
            // settings. The state names are fixed to "Appear" and "Disappear", so the animator
            // states must use exactly those names.
            if (animationClip.name.Contains("Appear") && !animationClip.name.Contains("Disappear"))
            {
                settings.appear.Setup("Appear", animationClip.length);
            }
            if (animationClip.name.Contains("Disappear"))
            {
                settings.disappear.Setup("Disappear", animationClip.length);
            }
        }
    }
    #endregion
}

[System.Serializable]
public class RetractObstacleBehaviourSettings
{
    public float executionDelay;
    public float executionDuration;
    public float ExecutionSpeed
    {
        get
        {
            // Clip length divided by the wanted duration. For example, 1 s over 2 s gives speed
            // 0.5. Both values come from Setup and the inspector.
            return animationLength / executionDuration;
        }
    }

    [SerializeField, HideInInspector]
    private string stateName;
    /// <summary>
    /// The state name and animation length are hidden serialized fields written only by Setup.
    /// </summary>
    public string StateName
    {
        get
        {
            return stateName;
        }
    }

    [SerializeField, HideInInspector]
    private float animationLength;

    public void Setup(string stateName, float animationLength)
    {
        this.stateName = stateName;
        this.animationLength = animationLength;
    }
}

[System.Serializable]
public class RetractObstacleSettings : SerializableLevelObject
{
    public float initialDelay;
    public RetractObstacleBehaviourSettings appear;
    public RetractObstacleBehaviourSettings disappear;

    public override string WriteJson()
    {
        // JsonUtility serializes every serializable field, and the result is also kept in
        // jsonData.
        jsonData = string.Empty;

        jsonData = JsonUtility.ToJson(this);
        return jsonData;
    }
    public override void ReadJson(string jsonData)
    {
        this.jsonData = jsonData;

        // FromJson builds a new instance, so its fields are copied into this one. The appear and
        // disappear objects are replaced by the parsed ones.
        RetractObstacleSettings settings = JsonUtility.FromJson<RetractObstacleSettings>(jsonData);

        initialDelay = settings.initialDelay;
        appear = settings.appear;
        disappear = settings.disappear;
    }
}
