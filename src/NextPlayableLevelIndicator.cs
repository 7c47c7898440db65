/*
 * Places an arrow or hand marker at a world position and shows it. Hide only fires the animator's
 * Hide trigger, and OnHideAnimationEnd later deactivates both markers and the object.
 */
using UnityEngine;

public class NextPlayableLevelIndicator : MonoBehaviour
{
    public GameObject arrow;
    public GameObject hand;

    private Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void SetPosition(Vector3 position)
    {
        transform.position = position;
    }

    public void Show(NextPlayableLevelIndicatorType type)
    {
        // Other enum values enable no marker, but the object still becomes active.
        switch (type)
        {
            case NextPlayableLevelIndicatorType.Arrow:
                arrow.SetActive(true);

                break;

            case NextPlayableLevelIndicatorType.Hand:
                hand.SetActive(true);

                break;
        }

        gameObject.SetActive(true);
    }

    public void Hide()
    {
        if (!gameObject.activeSelf)
            return;

        animator.SetTrigger("Hide");
    }

    private void OnHideAnimationEnd()
    {
        // Both markers are cleared so the next Show enables only the one requested.
        arrow.SetActive(false);
        hand.SetActive(false);
        gameObject.SetActive(false);
    }
}
