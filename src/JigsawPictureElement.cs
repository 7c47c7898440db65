/*
 * One picture piece: Setup stores its Animator in a serialized field; a true state sets layer 1
 * weight 0, false sets 1.
 */
using UnityEngine;

public class JigsawPictureElement : MonoBehaviour
{
    [SerializeField, HideInInspector]
    Animator animator;

    public void Setup()
    {
        animator = GetComponent<Animator>();
    }

    public void SetInitialState(bool state)
    {
        animator.SetLayerWeight(1, state ? 0 : 1);
    }

    public void Disable()
    {
        animator.SetTrigger("Off");
    }
}
