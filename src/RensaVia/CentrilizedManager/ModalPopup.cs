using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RensaVia.CentrilizedManager
{
    public class ModalPopup : NavigationItem
    {
        [SerializeField]
        private Button _acceptButton;
        [SerializeField]
        private TextMeshProUGUI _title;
        [SerializeField]
        private TextMeshProUGUI _message;

        // Determines what actions takes to trigger when pressing the Yes/Accept Button
        private OpenCloseEvent _onAcceptButton;
        public TextMeshProUGUI title
        {
            get { 
                if(_title == null)
                {
                    Debug.LogWarning("Title text not set, but its trying to access it!");
                }
                return _title; 
            }
        }
        public TextMeshProUGUI message
        {
            get {
                if(_message == null)
                {
                    Debug.LogWarning("Message text not set, but its trying to access it!");
                }
                return _message; 
            }
        }
        protected override void Start()
        {
            // Assinging our OnAcceptButton function to the button itself
            // when Accept button is attached.
            if (_acceptButton != null) {
                _acceptButton.onClick.AddListener(OnAcceptButton);
            }

            base.Start();
        }

        // Attaching the OnAcceptButton with our OpenCloseEvent.
        public void SetOnAccept(OpenCloseEvent onAccept)
        {
            _onAcceptButton = onAccept;
        }

        // Accept Button
        private void OnAcceptButton()
        {
            // If accept button is attached to this popup then set event.
            if (_onAcceptButton != null) {
                _onAcceptButton();
                _onAcceptButton = null;
            }
        }
    }
}
