using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RensaVia.CentrilizedManager
{
    public class ConfirmationPopup : AlertPopup
    {
        [SerializeField]
        private Button _cancelButton;
        [SerializeField]
        private TextMeshProUGUI _cancelTitle;

        // Determines what actions takes to trigger when pressing the No/Cancel Button
        private OpenCloseEvent _onCancelButton;
        public TextMeshProUGUI cancelTitle
        {
            get { return _cancelTitle; }
        }

        protected override void Start()
        {
            base.Start();

            if (_cancelButton != null) {
                _cancelButton.onClick.AddListener(OnCancelButton);
            }
        }

        // Attaching a delegate to trigger when our canceling action
        public void SetOnCancel(OpenCloseEvent onCancel)
        {
            _onCancelButton = onCancel;
        }

        private void OnCancelButton()
        {
            if (_onCancelButton != null) {
                _onCancelButton();
            }
        }
    }
}
