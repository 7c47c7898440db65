// Stand-in for the ironSource ad manager: a video is always ready and is always watched to the end.
using System;
using UnityEngine;
using UnityEngine.Simulation;

public class IronSourceAdsManager : MonoBehaviour
{
    public event Action<bool> onAdAvaible;
    public event Action<int> onOfferwallCreditAvaible;
    public event Action onVideoAdHasEnded;
    public event Action onInterstitialClicEvent;
    public event Action onInterstitialLoaded;
    public event Action onInterstitialOpened;
    public event Action onInterstitialClosed;

    [NonSerialized] public bool adReady;
    [NonSerialized] public bool interstitialReady;

    private void Start()
    {
        adReady = true;
        onAdAvaible?.Invoke(true);
    }

    // onVideoAdHasEnded is what grants the reward (ToolAdsManager runs the caller's callback).
    public void ShowVideo()
    {
        EngineLog.Write("ad", "video shown");
        onVideoAdHasEnded?.Invoke();
    }

    public void ShowOfferwall()
    {
        EngineLog.Write("ad", "offerwall: none available");
    }

    // No offerwall, so no credits are ever reported.
    public void GetOfferWallCredits() { }

    public void LoadInterstitial()
    {
        interstitialReady = true;
        onInterstitialLoaded?.Invoke();
    }
}
