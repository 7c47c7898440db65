using UnityEngine;
using UnityEngine.UI;

namespace RensaVia.CentrilizedManager
{
    public class ModalWithClosePopup : ModalPopup
    {
        [SerializeField]
        private Button _closeButton;

        // Determines what actions takes to trigger when pressing the No/Cancel Button
        private OpenCloseEvent _onCloseButton;

        protected override void Start()
        {
            if (_closeButton != null)
            {
                _closeButton.onClick.AddListener(OnCloseButton);
            }

            base.Start();
        }

        // Attaching a delegate to trigger when our canceling action
        public void SetonClose(OpenCloseEvent onClose)
        {
            _onCloseButton = onClose;
        }

        private void OnCloseButton()
        {
            if (_onCloseButton != null) {
                _onCloseButton();
                _onCloseButton = null;
            }
        }
    }
}
