// Stand-in for the TapResearch survey manager: no surveys are ever available.
using System;
using UnityEngine;
using UnityEngine.Simulation;

public class TapResearchAdsManager : MonoBehaviour
{
    public event Action<bool> onSurveyAvailable;
    public event Action<bool> onHotSurveyAvailable;
    public event Action onSurveylOpen;
    public event Action onSurveyDismiss;
    public event Action<int> onSurveyReward;

    public void ShowSurveyWall()
    {
        EngineLog.Write("ad", "survey wall: none available");
    }
}
