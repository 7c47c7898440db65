/*
 * Describes the JSON reply of a reward claim and parses it with JsonUtility. Field names must
 * match the JSON keys exactly. Missing keys keep their defaults, such as success 0, which
 * HttpPasswordRequest treats as failure.
 */
using System;

using UnityEngine;

namespace RensaVia.Http
{
    [Serializable]
    public class RewardResponseData
    {
        public string reply;
        public int quantity;
        public string reward_type_id;
        public string reward_name;
    }

    [Serializable]
    public class RewardResponse
    {

        public int success;
        public string message;
        public RewardResponseData[] data;
    }

    public class RewardResponseParser
    {
        public static RewardResponse ParseData(string data)
        {
            return JsonUtility.FromJson<RewardResponse>(data);
        }
    }
}
