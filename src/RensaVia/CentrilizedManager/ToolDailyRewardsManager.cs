/*
 * Holds the daily-rewards slot in the hub, and its Init only logs a message.
 */
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public class ToolDailyRewardsManager : HyperToolManager
    {
        public override void Init()
        {
            Debug.Log("Init From Daily Reward Manager");
        }
    }
}
