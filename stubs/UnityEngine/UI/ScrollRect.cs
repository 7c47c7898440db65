// Stand-in for UnityEngine.UI.ScrollRect: drags move the content; any content move raises onValueChanged.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }

        public RectTransform content;
        public bool horizontal = true;
        public bool vertical = true;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();

        // No inertia: velocity only holds what callers set.
        public Vector2 velocity { get; set; }

        [NonSerialized] private Vector2 lastPosition;

        public void OnBeginDrag(PointerEventData eventData)
        {
            velocity = Vector2.zero;
        }

        // The delta is taken in content units (canvas scale 1).
        public void OnDrag(PointerEventData eventData)
        {
            if (content == null) return;
            Vector2 delta = eventData.delta;
            content.anchoredPosition += new Vector2(horizontal ? delta.x : 0f, vertical ? delta.y : 0f);
            CheckMoved();
        }

        public void OnEndDrag(PointerEventData eventData) { }

        // Unity checks in LateUpdate; here each frame's Update notices moves made by anyone.
        private void Update()
        {
            CheckMoved();
        }

        // The value passed is the content's anchoredPosition (the game ignores it).
        private void CheckMoved()
        {
            if (content == null || content.anchoredPosition == lastPosition) return;
            lastPosition = content.anchoredPosition;
            onValueChanged.Invoke(lastPosition);
        }
    }
}
