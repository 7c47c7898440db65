/*
 * Handles a code-entry field. Typed text is checked first against local secrets, then against
 * fixed cheat strings, and only otherwise sent as a promo code through HyperNetActions. Results
 * arrive through NetState's static events and are written back into the same field, which also
 * serves as the result display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using TMPro;
using RensaVia.NetPromo;
using UnityEngine.Analytics;


[Serializable]
public class SecretPassword
{
    public string secret;
    public int roomID;
    public int secretID;
    public int[] itemIDs;
    public string answer;
}

[RequireComponent(typeof(TMP_InputField))]
public class HyperNetInputField : MonoBehaviour
{
    public SecretPassword[] secretKeys;
    
    // Cached Components
    TMP_InputField _inputField;
    /// <summary>
    /// Caches the required TMP_InputField on first use, so the property works even if it is read
    /// before Awake.
    /// </summary>
    public TMP_InputField inputField
    {
        get
        {
            if (_inputField == null)
            {
                _inputField = GetComponent<TMP_InputField>();
            }
            return _inputField;
        }
    }

    void Awake()
    {
        // Subscribing in Awake and unsubscribing in OnDestroy keeps the handlers attached while
        // the object is disabled. Without the removal, the static events would keep a reference to
        // a destroyed component.
        NetState.SuccesfullPromoEvent += OnRewardSuccess;
        NetState.FailedPromoEvent += OnRewardFailed;
    }

    void OnDestroy()
    {
        NetState.SuccesfullPromoEvent -= OnRewardSuccess;
        NetState.FailedPromoEvent -= OnRewardFailed;
    }

    void OnEnable()
    {
        // Clears the field each time it is shown, so earlier input or result messages do not carry
        // over.
        inputField.text = string.Empty;
    }



    bool IsGameSecret()
    {
        for (int i = 0; i < secretKeys.Length; i++)
        {
            // The comparison ignores case, so typing "ABC" matches a secret "abc". The first
            // matching entry decides the result.
            if (secretKeys[i].secret.ToLower() == inputField.text.ToLower())
            {
                if (PlayerPrefs.GetInt("SecretGems_R" + secretKeys[i].roomID + "_S" + secretKeys[i].secretID) != 1)
                {
                    return true;
                }
                else
                {
                    return true;
                }
            }
        }
        return false;
    }

    bool IsCheat()
    {
        if (inputField.text == "GimmeALLNoW")
        {
            return true;
        }
        if (inputField.text == "ReloadSpecialDeal")
        {
            return true;
        }
        if (inputField.text == "ReloadRoomDeal")
        {
            return true;
        }
        if (inputField.text == "ReloadUltimateDeal")
        {
            return true;
        }
        if (inputField.text == "ReloadMoreGamesDeal")
        {
            return true;
        }
        if (inputField.text == "ShowKiipAd")
        {
            return true;
        }
        if (inputField.text == "IwANTnEW")
        {

            return false;
        }
        
        return false;
    }

    public void CallPromoCode()
    {
        if (HyperNetActions.instance == null)
        {
            return;
        }
        
        // A matched secret is only reported to Unity Analytics. Nothing is sent to the server, and
        // the field keeps the typed text.
        if (IsGameSecret())
        {
            Analytics.CustomEvent("Secret:_" + inputField.text);
            return;
        }
        if (IsCheat())
        {
            string eventName = "Cheater";
            Dictionary<string, object> eventParameters = new Dictionary<string, object>();
            eventParameters.Add("Code", inputField.text);
            Analytics.CustomEvent(eventName, eventParameters);
            // Cheat input is logged with the typed code and then replaced by a message, so it
            // never reaches the promo request.
            inputField.text = "Cheater cheater!";
        }

        else
        {
            HyperNetActions.instance.CallPromoCode(inputField.text);
        }
    }

    void OnRewardSuccess(Reward reward)
    {


        Debug.Log("Reward: " + reward.game);
        // A response for any other game name overwrites the field with an error message and stops.
        // Otherwise the server's reply text is shown.
        if (reward.game != "KleptoDogs")
        {
            inputField.text = "Wrong game!";
            return;
        }
        for (int i = 0; i < reward.bundles.Length; i++)
        {
            if (reward.bundles[i].reward_type.ToUpper() == RensaVia.NetPromo.eRewardType.COINS.ToString())
            {
                continue;
            }
        }

        inputField.text = reward.reply;
    }

    void OnRewardFailed(string data)
    {
        inputField.text = "u.u";
        StartCoroutine(ShakeRoutine());
    }

    private IEnumerator ShakeRoutine()
    {
        float shakeEnd = Time.time + 0.5f;

        while (Time.time < shakeEnd)
        {
            yield return new WaitForSeconds(0.03f);
        }
    }
}
