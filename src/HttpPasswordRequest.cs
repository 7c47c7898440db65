/*
 * Sends the typed text to the reward endpoint when the accept button is clicked, then routes the
 * answer to serialized success or error events. The POST form carries the device identifier, the
 * text as name, and the game name. The response callback parses the JSON into a RewardResponse and
 * fires the success event only when its success field equals 1.
 */
using RensaVia.Http;
using UnityEngine;
using UnityEngine.UI;
using RensaVia;
using UnityEngine.Networking;
using UnityEngine.Events;
using RensaVia.NetPromo;

public class HttpPasswordRequest : MonoBehaviour
{
    [SerializeField]
    private Button _acceptButton;
    [SerializeField]
    private TMPro.TMP_InputField _inputField;

    [SerializeField]
    private OnRewardResponse OnRequestSuccess;

    [SerializeField]
    private UnityEvent OnRequestError;

    const string RewardsURL = NetState.REWARD_URL;

    private void Awake()
    {
        if (_acceptButton)
        {
            _acceptButton.onClick.AddListener(() => OnButtonClick());
        }
    }

    private void OnButtonClick()
    {
        // Nothing is sent when there is no request core instance or the field is empty, so neither
        // event fires in that case.
        if (HttpRequestCore.Instance != null && !string.IsNullOrEmpty(_inputField.text))
        {
            WWWForm form = new WWWForm();
            form.AddField("uuid", SystemInfo.deviceUniqueIdentifier);
            form.AddField("name", _inputField.text);
            form.AddField("gameName", HyperCrossActions.instance.GameName);
            HttpRequestCore.Instance.HTTPPOST(RewardsURL, form, OnSuccess);
        }
    }

    private void OnSuccess(UnityWebRequest request)
    {
        if (request.isDone)
        {
            RewardResponse response = RewardResponseParser.ParseData(request.downloadHandler.text);
            if (response.success == 1)
            {
                if (OnRequestSuccess != null)
                    OnRequestSuccess.Invoke(response);
            }
            else
            {
                if (OnRequestError != null)
                    OnRequestError.Invoke();
            }
        }
        else
        {
            if (OnRequestError != null)
                OnRequestError.Invoke();
        }

    }
}
