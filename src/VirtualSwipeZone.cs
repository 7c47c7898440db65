/*
 * Turns a diagonal arrow-key combination or a pointer drag into one diagonal direction of (±1, ±1)
 * and raises onSwipe with it. Keys are polled each frame in Update, while drags arrive through the
 * EventSystem drag callbacks. canSwipe is armed when a drag begins and cleared by PerformSwipe, so
 * one drag raises at most one swipe.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class VirtualSwipeZone : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    /// <summary>
    /// Compared with the delta of a single drag event, not the whole drag distance, so a slow drag
    /// whose per-event steps stay below it never swipes.
    /// </summary>
    public float minimunMagnitude;
    bool canSwipe;
    
    public UnityEventT<Vector2Int> onSwipe = new UnityEventT<Vector2Int>();

    void Update()
    {
        // Left or right must go down this frame while up or down is already held; pressing the
        // vertical key second raises nothing.
        if (Input.GetKeyDown(KeyCode.LeftArrow) && Input.GetKey(KeyCode.UpArrow))
        {
            PerformSwipe(new Vector2Int(-1, 1));
        }
        if (Input.GetKeyDown(KeyCode.RightArrow) && Input.GetKey(KeyCode.UpArrow))
        {
            PerformSwipe(new Vector2Int(1, 1));
        }
        if (Input.GetKeyDown(KeyCode.LeftArrow) && Input.GetKey(KeyCode.DownArrow))
        {
            PerformSwipe(new Vector2Int(-1, -1));
        }
        if (Input.GetKeyDown(KeyCode.RightArrow) && Input.GetKey(KeyCode.DownArrow))
        {
            PerformSwipe(new Vector2Int(1, -1));
        }
    }

    void PerformSwipe(Vector2Int swipeDirection)
    {
        canSwipe = false;
        onSwipe.Invoke(swipeDirection);
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        canSwipe = true;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!canSwipe) return;
        Vector2 dragVector = eventData.delta;

        if (dragVector.magnitude > minimunMagnitude)
        {
            // A delta with y of exactly 0 takes the downward branch, and x of exactly 0 matches
            // neither inner case, so a purely vertical delta raises nothing and leaves canSwipe
            // armed.
            if (dragVector.y > 0)
            {
                if (dragVector.x < 0)
                {
                    PerformSwipe(new Vector2Int(-1, 1));
                }
                else if (dragVector.x > 0)
                {
                    PerformSwipe(new Vector2Int(1, 1));
                }
            }
            else
            {
                if (dragVector.x < 0)
                {
                    PerformSwipe(new Vector2Int(-1, -1));
                }
                else if (dragVector.x > 0)
                {
                    PerformSwipe(new Vector2Int(1, -1));
                }
            }
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        canSwipe = false;
    }
}
