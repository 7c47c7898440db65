/*
 * Singleton overlay whose animator layer 2 weight follows weightCurve evaluated at 1 - weight,
 * activating the content on first update; Disable hides it until the next update.
 */
using UnityEngine;

public class DizzyEffect : Singleton<DizzyEffect>
{
    public GameObject content;
    public AnimationCurve weightCurve;

    Animator animator;

    public override void Awake()
    {
        base.Awake();
        this.animator = content.GetComponent<Animator>();
    }

    public void UpdateColorLayerWeight(float weight)
    {
        if(content.activeSelf == false)
        {
            content.SetActive(true);
        }

        animator.SetLayerWeight(2, weightCurve.Evaluate(1 - weight));
    }

    public void Disable()
    {
        content.SetActive(false);
    }
}
