/*
 * Static hub for promo-code results. Callers report a finished request through SuccesfullCall or
 * FailedCall, which log it and raise the matching static event for any subscribers. A successful
 * body is parsed into a Reward, with its bundles, by JsonUtility before the event fires.
 */
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace RensaVia.NetPromo
{
    [Serializable]
    public class Reward
    {
        public string slug;
        public string game;
        public string token;
        public string status;
        public string created;
        public string reply;

        public RewardBundle[] bundles;
    }

    [Serializable]
    public class RewardBundle
    {
        public string reward_type;
        public int quantity;
    }

    public static class NetState
    {
        public const string REWARD_URL = "https://rewards.example:3979/api/claim-reward";

        public delegate void RewardSuccessEvent(Reward netReward);

        public delegate void RewardFailedEvent(string response);

        public static event RewardSuccessEvent SuccesfullPromoEvent;
        public static event RewardFailedEvent FailedPromoEvent;

        public static void SuccesfullCall(string response)
        {
            Debug.Log(string.Format("WWW Succes: {0}", response));
            Reward netReward = JsonUtility.FromJson<Reward>(response);
            // With no subscribers, the parsed reward is dropped after logging.
            if (SuccesfullPromoEvent != null)
            {
                SuccesfullPromoEvent(netReward);
            }
        }

        public static void FailedCall(string error)
        {
            Debug.Log(string.Format("WWW Error: {0}", error));

            if (FailedPromoEvent != null)
            {
                FailedPromoEvent(error);
            }
        }

        /// <summary>
        /// Lowercases and removes spaces only, so "My Game" becomes "mygame"; other whitespace such
        /// as tabs stays.
        /// </summary>
        public static string SlugKey(string s)
        {
            s = s.ToLower();
            s = s.Replace(" ", string.Empty);
            return s;
        }
    }
}
