/*
 * A popup whose title, message and accept-button label are exposed for callers to fill in, with a
 * single accept callback. Start wires the button to OnAcceptButton, which runs whatever
 * SetOnAccept stored. The callback is kept after it runs, so repeated presses call it again until
 * it is replaced.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RensaVia.CentrilizedManager
{
    public class AlertPopup : NavigationItem
    {
        [SerializeField]
        private Button _acceptButton;
        [SerializeField]
        private TextMeshProUGUI _title;
        [SerializeField]
        private TextMeshProUGUI _message;
        [SerializeField]
        private TextMeshProUGUI _acceptTitle;

        // Determines what actions takes to trigger when pressing the Yes/Accept Button
        private OpenCloseEvent _onAcceptButton;
        public TextMeshProUGUI title
        {
            get { return _title; }
        }
        public TextMeshProUGUI message
        {
            get { return _message; }
        }
        public TextMeshProUGUI acceptTitle
        {
            get { return _acceptTitle; }
        }

        /// <summary>
        /// Does not call base.Start, so this popup skips the deactivation that NavigationItem
        /// applies to items that are not animating.
        /// </summary>
        protected override void Start()
        {
            if (_acceptButton != null) {
                _acceptButton.onClick.AddListener(OnAcceptButton);
            }
            else
                Debug.LogWarning("No Accept button attached to " + this.ToString());
        }

        // Attaching our Accept Button to an event to use when pressing the button
        public void SetOnAccept(OpenCloseEvent onAccept)
        {
            _onAcceptButton = onAccept;
        }

        private void OnAcceptButton()
        {
            if (_onAcceptButton != null) {
                _onAcceptButton();
            }
        }
    }
}
