/*
 * Keeps a static instance that posts a promo code to the reward endpoint and passes the result to
 * NetState, whose events notify listeners.
 */
using UnityEngine;
using UnityEngine.Networking;
using RensaVia.NetPromo;
using RensaVia.Http;

public class HyperNetActions : MonoBehaviour
{
    public static HyperNetActions instance;

    void Awake()
    {
        // Only the first instance to wake keeps the static reference; later instances leave it
        // unchanged.
        if (instance == null)
        {
            instance = this;
        }
    }

    public void CallPromoCode(string promoCode)
    {
        if (!string.IsNullOrEmpty(promoCode) && HyperCrossActions.instance.GameName != string.Empty && HttpRequestCore.Instance)
        {
            WWWForm form = new WWWForm();
            form.AddField("uuid", SystemInfo.deviceUniqueIdentifier);
            form.AddField("reward", promoCode);
            form.AddField("gameName", HyperCrossActions.instance.GameName);
            HttpRequestCore.Instance.HTTPPOST(NetState.REWARD_URL, form, OnPromoLoad);
        }
    }

    private void OnPromoLoad(UnityWebRequest response)
    {
        // HTTP or network errors go to FailedCall with the error text. Any other response body
        // goes to SuccesfullCall to be parsed as JSON.
        if (response.isHttpError || response.isNetworkError)
        {
            NetState.FailedCall(response.error);
        }
        else
        if (!response.isNetworkError)
        {
            NetState.SuccesfullCall(response.downloadHandler.text);
        }

    }
}
