/*
 * Base for the popups handled by PopupNavigationController. Visibility goes through an optional
 * CanvasGroup, and animation through an Animator with states named open and close. An item is
 * hidden on Awake, shown and animated in by Open, and animated out by Close; it is only hidden or
 * deactivated once OnCloseAnimationEnds runs at the end of the close animation. Save and ReOpen
 * let the controller animate an item out and back in while another sits on top, with itemSaved
 * keeping the saved item active and its close callback pending. Each callback set by
 * SetOpenCloseCallbacks runs at most once.
 */
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public abstract class NavigationItem : MonoBehaviour
    {
        /// <summary>
        /// Disposable items are destroyed after their close animation, while other types are hidden
        /// and deactivated for reuse. The controller overwrites this value when it caches or
        /// instantiates an item.
        /// </summary>
        public MemoryPopupType memoryType;

        [HideInInspector]
        public bool animating;

        [HideInInspector]
        public PopupNavigationController controller;

        private RectTransform _rectTransform;
        private Animator _animator;

        public delegate void OpenCloseEvent();

        private OpenCloseEvent _onOpenCallback;
        private OpenCloseEvent _onCloseCallback;

        private int _openHash;
        private int _closeHash;

        private CanvasGroup _canvasGroup;

       protected bool itemSaved = false;

        protected void Awake()
        {
            _rectTransform = GetComponent<RectTransform>();
            _animator = GetComponent<Animator>();

            // Hashes of the Animator state names. Play only works if the item's Animator has
            // states with exactly these names.
            _openHash = Animator.StringToHash("open");
            _closeHash = Animator.StringToHash("close");

            _canvasGroup = GetComponent<CanvasGroup>();
            itemSaved = false;
            // Items start invisible and ignore input until Open is called, even though the
            // GameObject stays active.
            if (_canvasGroup!= null)
            {
                _canvasGroup.alpha = 0;
                _canvasGroup.interactable = false;
                _canvasGroup.blocksRaycasts = false;
            }
        }

        protected virtual void OnEnable()
        {
            if (_animator != null)
            {
                animating = false;

                // Links are rebound on every enable, so a reused item routes its animation-end
                // calls to the current instance.
                NavItemOpenLink[] openLinks = _animator.GetBehaviours<NavItemOpenLink>();
                foreach (NavItemOpenLink link in openLinks)
                    link.SetNavItem(this);

                NavItemCloseLink[] closeLinks = _animator.GetBehaviours<NavItemCloseLink>();
                foreach (NavItemCloseLink link in closeLinks)
                    link.SetNavItem(this);
            }
        }

        protected virtual void Start() {
            // An item that has not been opened by the time Start runs is deactivated. GetPopup
            // activates an item and PushNavigationItem calls Open before Start runs, so animating
            // is already true and the item stays active.
            if (!animating)
                gameObject.SetActive(false);
        }

        public void SetOpenCloseCallbacks(OpenCloseEvent onOpen, OpenCloseEvent onClose)
        {
            _onOpenCallback = onOpen;
            _onCloseCallback = onClose;
        }

        public virtual void Open() {
            // Moving to the last sibling draws this item above the other children of the same
            // parent.
            transform.SetAsLastSibling();

            if (_canvasGroup != null)
            {
                _canvasGroup.alpha = 1;
                _canvasGroup.interactable = true;
                _canvasGroup.blocksRaycasts = true;
            }

            if (_animator != null)
            {
                animating = true;
                _animator.Play(_openHash);
            }
            else
                Debug.LogWarning("ON OPEN : No animator attached to Navigation Item");
        }

        public virtual void Close() {
            itemSaved = false;
            // The item is sent to the back at once while the close animation plays. Clearing
            // itemSaved makes the close end hide and deactivate it even if it was saved earlier.
            transform.SetAsFirstSibling();

            if (_animator != null)
            {
                animating = true;
                _animator.Play(_closeHash);
            }
            else
                Debug.LogWarning("ON CLOSE : No animator attached to Navigation Item");
        }
        private void OnClose()
        {
            if (_onCloseCallback != null)
            {
                _onCloseCallback();
                _onCloseCallback = null;
            }
        }
        public void OnOpenAnimationEnds()
        {
            animating = false;

            if(_onOpenCallback != null)
            {
                _onOpenCallback();
                _onOpenCallback = null;
            }
        }

        public void OnCloseAnimationEnds()
        {
            animating = false;

            // Disposable items are destroyed outright, so their close callback never runs.
            if (memoryType == MemoryPopupType.Disposable)
                Destroy(gameObject);
            else
            {
                if (_canvasGroup != null)
                {
                    _canvasGroup.alpha = 0;
                    _canvasGroup.interactable = false;
                    _canvasGroup.blocksRaycasts = false;
                }

                // A saved item stays active with its close callback still pending, so ReOpen can
                // show it again.
                if (itemSaved)
                    return;

                OnClose();

                gameObject.SetActive(false);
            }
        }

        public void Save()
        {
            // Plays the close animation without setting animating, and marks the item so that
            // OnCloseAnimationEnds only hides it.
            itemSaved = true;

            if (_animator != null)
            {
                _animator.Play(_closeHash);
            }
            else
                Debug.LogWarning("ON CLOSE : No animator attached to Navigation Item");
        }

        /// <summary>
        /// Restores a saved item. Unlike Open, it plays the animation before reordering, and it
        /// leaves itemSaved set; only Close resets it.
        /// </summary>
        public void ReOpen()
        {
            if (_animator != null)
            {
                animating = true;
                _animator.Play(_openHash);
            }
            else
                Debug.LogWarning("ON OPEN : No animator attached to Navigation Item");

            transform.SetAsLastSibling();

            if (_canvasGroup != null)
            {
                _canvasGroup.alpha = 1;
                _canvasGroup.interactable = true;
                _canvasGroup.blocksRaycasts = true;
            }
        }
    }
}
