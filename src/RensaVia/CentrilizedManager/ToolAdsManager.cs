/*
 * Fronts an ironSource ad manager and a TapResearch survey manager for the rest of the game. Init
 * subscribes private handlers to their events. Those handlers either relay status and credit
 * amounts through this class's public events, or run a callback that a caller stored when it asked
 * for an ad or a survey. Stored callbacks are single-shot: each handler runs its callback once and
 * then clears it, and a second request made before the first completes overwrites the earlier
 * callback. Init must run before any show or load call for completions to reach callers, and
 * OnDisable detaches the handlers again.
 */
using UnityEngine;

namespace RensaVia.CentrilizedManager
{
    public class ToolAdsManager : HyperToolManager
    {
        [SerializeField]
        private IronSourceAdsManager _adsManager;
        [SerializeField]
        private TapResearchAdsManager _surveyManager;
        /// <summary>
        /// Carries the credit amount the offerwall reports, which OnOfferwallCreditReceived passes
        /// on unchanged.
        /// </summary>
        public delegate void OnOfferwallAddCredit(int ammount);

        public event OnOfferwallAddCredit onOfferwallCreditAvaible;
        
        public delegate void OnRewardAvaible(bool avaible);
        
        /// <summary>
        /// Raised with the ad manager's video availability each time it changes; listeners get the
        /// same bool the ad manager sent, and nothing is cached for late subscribers.
        /// </summary>
        public event OnRewardAvaible onVideoAdAvaible;

        
        public delegate void OnSurveyAvailable(bool available);

        /// <summary>
        /// Hot and normal survey availability arrive as separate events from the survey manager and
        /// are relayed separately, so a listener must subscribe to whichever kind it shows.
        /// </summary>
        public event OnSurveyAvailable onHotSurveyAvailable;
        public event OnSurveyAvailable onSurveyAvailable;
        public delegate void OnSurveyReward(int ammount);
        public event OnSurveyReward onSurveyRewardReceived;

        /// <summary>
        /// Pending caller callbacks, one slot per kind: each slot holds at most one callback and is
        /// nulled after it runs, so overlapping requests keep only the latest one.
        /// </summary>
        private System.Action _videoEndCallback;
        private System.Action _onIntertitialClickCallback;

        private System.Action _onInterstitialLoadedCallback;
        private System.Action _onInterstitialShowedCallback;

        private System.Action _onInterstitialClosedCallback;
        
        private System.Action _onSurveyLoadedCallback;


        private System.Action _onSurveyClosedCallback;

        /// <summary>
        /// Guards the ad and survey manager subscriptions so a repeated Init does not add the same
        /// handlers twice; Init always sets it true at the end, and only OnDisable resets it after
        /// detaching the ad handlers.
        /// </summary>
        private bool itsSubscribed;
        /// <summary>
        /// Removes the handlers added in Init: the ad handlers only while itsSubscribed is set, the
        /// survey handlers whenever a survey manager is assigned; removing a handler that was never
        /// attached leaves a C# event unchanged.
        /// </summary>
        void OnDisable()
        {
            if (itsSubscribed && _adsManager != null)
            {
                _adsManager.onAdAvaible -= OnAdStatusChanged;
                _adsManager.onOfferwallCreditAvaible -= OnOfferwallCreditReceived;
                _adsManager.onVideoAdHasEnded -= OnVideoHasFinished;
                _adsManager.onInterstitialClicEvent -= OnInterstitialClicked;
                _adsManager.onInterstitialLoaded -= OnInterstitialLoaded;
                _adsManager.onInterstitialOpened -= OnInterstitialShowed;
                _adsManager.onInterstitialClosed -= OnInterstitialClosed;
                itsSubscribed = false;
            }
            
            if (_surveyManager != null)
            {
                _surveyManager.onSurveyAvailable -= OnNormalSurveyStatusChanged;
                _surveyManager.onHotSurveyAvailable -= OnHotSurveyStatusChanged;
                _surveyManager.onSurveylOpen -= OnSurveyLoaded;
                _surveyManager.onSurveyDismiss -= OnSurveyClosed;
                _surveyManager.onSurveyReward -= OnSurveyCreditReceived;
            }
        }

        /// <summary>
        /// A missing ad or survey manager only logs a warning, and the matching show and load calls
        /// then do nothing.
        /// </summary>
        public override void Init()
        {
            if (_adsManager != null && !itsSubscribed)
            {
                _adsManager.onAdAvaible += OnAdStatusChanged;
                _adsManager.onOfferwallCreditAvaible += OnOfferwallCreditReceived;
                _adsManager.onVideoAdHasEnded += OnVideoHasFinished;
                _adsManager.onInterstitialClicEvent += OnInterstitialClicked;
                _adsManager.onInterstitialLoaded += OnInterstitialLoaded;
                _adsManager.onInterstitialOpened += OnInterstitialShowed;
                _adsManager.onInterstitialClosed += OnInterstitialClosed;
            }
            else
            {
                Debug.LogWarning("AdsManager is null/Empty");
            }
            
            if (_surveyManager != null && !itsSubscribed)
            {
                _surveyManager.onSurveyAvailable += OnNormalSurveyStatusChanged;
                _surveyManager.onHotSurveyAvailable += OnHotSurveyStatusChanged;
                _surveyManager.onSurveylOpen += OnSurveyLoaded;
                _surveyManager.onSurveyDismiss += OnSurveyClosed;
                _surveyManager.onSurveyReward += OnSurveyCreditReceived;
            }
            else if (_surveyManager == null)
            {
                Debug.LogWarning("SurveyManager is null/Empty");
            }

            itsSubscribed = true;
        }

        /// <summary>
        /// Stores the callback for OnVideoHasFinished, which runs it once when the ad manager
        /// reports the video ended; calling again before then replaces the earlier callback.
        /// </summary>
        public void ShowVideoAd(System.Action callback)
        {
            _videoEndCallback = callback;
            if (_adsManager != null)
            {
                _adsManager.ShowVideo();
            }
        }

        public void ShowOfferwall()
        {
            if (_adsManager != null)
            {
                _adsManager.ShowOfferwall();
            }
        }
        
        /// <summary>
        /// The click callback is kept until the next interstitial click arrives and is then
        /// cleared, so it has to be set again before each interstitial whose click matters.
        /// </summary>
        public void SetInterstitialClickAction(System.Action onClickCallback)
        {
            _onIntertitialClickCallback = onClickCallback;
        }

        public void CheckOfferwallCredits()
        {
            if (_adsManager != null)
            {
                _adsManager.GetOfferWallCredits();
            }
        }

        /// <summary>
        /// In the editor this always reports true without asking the ad manager; on a device it
        /// returns the ad manager's adReady flag, or false when no ad manager is assigned.
        /// </summary>
        public bool IsAdAvaible()
        {
            if (Application.isEditor)
            { return true;}
            
            if (_adsManager != null)
            {
                return _adsManager.adReady;
            }
            return false;
        }

        public bool IsInterstitialAvaible()
        {
            if (Application.isEditor)
            { return true;}
            
            if (_adsManager != null)
            {
                return _adsManager.interstitialReady;
            }
            return false;
        }

        /// <summary>
        /// The three callbacks are stored only when an ad manager exists; each fires at most once,
        /// on load, open and close respectively, and is then cleared, so calling again before close
        /// replaces any that have not fired.
        /// </summary>
        public void LoadInterstitial(System.Action OnLoaded, System.Action OnShow, System.Action OnClose)
        {
            if (_adsManager != null)
            {
                _onInterstitialLoadedCallback = OnLoaded;
                _onInterstitialShowedCallback = OnShow;
                _onInterstitialClosedCallback = OnClose;
                _adsManager.LoadInterstitial();
            }
        }

        /// <summary>
        /// Runs the stored load callback once and clears it; a load event with nothing stored is
        /// ignored.
        /// </summary>
        void OnInterstitialLoaded()
        {
            if (_onInterstitialLoadedCallback != null)
            {
                _onInterstitialLoadedCallback();
                _onInterstitialLoadedCallback = null;
            }
        }

        void OnInterstitialShowed()
        {
            if (_onInterstitialShowedCallback != null)
            {
                _onInterstitialShowedCallback();
                _onInterstitialShowedCallback = null;
            }
        }

        void OnInterstitialClosed()
        {
            if (_onInterstitialClosedCallback != null)
            {
                _onInterstitialClosedCallback();
                _onInterstitialClosedCallback = null;
            }
        }

        private void OnInterstitialClicked()
        {
            if (_onIntertitialClickCallback != null)
            {
                _onIntertitialClickCallback();
                _onIntertitialClickCallback = null;
            }
        }

        /// <summary>
        /// Reached through the ad manager's video-end event; the stored callback runs once per
        /// ShowVideoAd request, and later end events with nothing stored do nothing.
        /// </summary>
        private void OnVideoHasFinished()
        {
            if (_videoEndCallback != null)
            {
                _videoEndCallback.Invoke();
                _videoEndCallback = null;
            }
        }

        /// <summary>
        /// Relays availability to onVideoAdAvaible; when nobody listens, the status is dropped
        /// rather than stored.
        /// </summary>
        void OnAdStatusChanged(bool status)
        {
            if (onVideoAdAvaible != null)
            {
                onVideoAdAvaible(status);
            }
        }

        /// <summary>
        /// Passes the offerwall credit amount on unchanged; with no listeners the amount is
        /// dropped.
        /// </summary>
        void OnOfferwallCreditReceived(int ammount)
        {
            if (onOfferwallCreditAvaible != null)
            {
                onOfferwallCreditAvaible(ammount);
            }
        }

        /// <summary>
        /// Both callbacks are optional, and passing null clears any earlier survey callback; they
        /// run once, when the survey manager reports the survey opened and when it was dismissed.
        /// </summary>
        public void LoadSurvey(System.Action OnLoaded = null, System.Action OnClose = null)
        {
            if (_surveyManager != null)
            {
                _onSurveyLoadedCallback = OnLoaded;
                _onSurveyClosedCallback = OnClose;
                _surveyManager.ShowSurveyWall();
            }
        }

        void OnNormalSurveyStatusChanged(bool status)
        {
            if (onSurveyAvailable != null)
            {
                onSurveyAvailable(status);
            }
        }
        
        void OnHotSurveyStatusChanged(bool status)
        {
            if (onHotSurveyAvailable != null)
            {
                onHotSurveyAvailable(status);
            }
        }

        void OnSurveyLoaded()
        {
            if (_onSurveyLoadedCallback != null)
            {
                _onSurveyLoadedCallback();
                _onSurveyLoadedCallback = null;
            }
        }

        void OnSurveyClosed()
        {
            if (_onSurveyClosedCallback != null)
            {
                _onSurveyClosedCallback();
                _onSurveyClosedCallback = null;
            }
        }
        /// <summary>
        /// Relays survey reward amounts unchanged through onSurveyRewardReceived, kept apart from
        /// the offerwall credit event.
        /// </summary>
        void OnSurveyCreditReceived(int ammount)
        {
            if (onSurveyRewardReceived != null)
            {
                onSurveyRewardReceived(ammount);
            }
        }
    }
}
