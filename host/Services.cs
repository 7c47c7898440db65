/*
 * The services prefab ("Prefabs/Hyper"): Hyper with every manager it serialises, kept across scenes
 * by HyperManager, plus analytics, notifications, music, coins, the flash and the screen taker.
 * Scene 0 holds an instance of it, as the splash scene of the Unity project does.
 */
using RensaVia.AudioManagement;
using RensaVia.CentrilizedManager;
using TMPro;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    /// <summary>
    /// Builds the services object in stages. First it makes the audio, ads, IAP, popup and share
    /// parts, which come back as components. Then it hands those to Hyper, and only after that adds
    /// the components that no other component is given.
    /// </summary>
    public static class Services
    {
        public static GameObject Create()
        {
            GameObject root = Node("Hyper");

            GameObject audio = Node("Audio", root.transform);
            // The mixer is loaded from Resources and then passed on to the tool audio manager with
            // both collection assets.
            AudioManager audioManager = audio.Add<AudioManager>("Mixer", Resources.Load<AudioMixer>("Audio/MainMixer"));
            ToolAudioManager toolAudio = audio.Add<ToolAudioManager>(
                "_aManager", audioManager,
                "_cManager", Resources.Load<AudioCollectionManager>("Audio/AudioCollectionManager"),
                "_musicManager", Resources.Load<MusicCollectionManager>("Audio/MusicCollectionManager"));

            GameObject ads = Node("Ads", root.transform);
            // Both ad managers are components on the same Ads node.
            ToolAdsManager toolAds = ads.Add<ToolAdsManager>(
                "_adsManager", ads.AddComponent<IronSourceAdsManager>(),
                "_surveyManager", ads.AddComponent<TapResearchAdsManager>());

            GameObject iap = Node("IAP", root.transform);
            iap.AddComponent<HyperStore.HyperStoreManager>();
            StringProductType products = new StringProductType();
            // Every IAP_Product value becomes a pair keyed by its enum name. Subscription is typed
            // Subscription and every other value Consumable.
            foreach (IAP_Product product in System.Enum.GetValues(typeof(IAP_Product)))
            {
                products.pairs.Add(new StringProductType.Pair { key = product.ToString(), type = product == IAP_Product.subscription ? ProductType.Subscription : ProductType.Consumable });
            }
            ToolIAPManager toolIap = iap.Add<ToolIAPManager>("_iapProducts", products);

            GameObject popups = Ui("Popups", root.transform, true, typeof(Canvas));
            // Drawn over the scenes' canvases.
            popups.GetComponent<Canvas>().sortingOrder = 10;
            // The exit confirmation is the only popup cached from the start.
            PopupNavigationController popUpManager = popups.Add<PopupNavigationController>(
                "_cachedPopups", new System.Collections.Generic.List<NavigationItem> { ConfirmationPopup("AppExitPopup", popups.transform, "Exit", "Do you want to leave the game?") });

            GameObject share = Node("Share", root.transform);
            // There are three shot takers: one for the whole screen, one for a rect, and one tied
            // to a second camera that starts inactive.
            BFDTakeScreenshotAndShare screenShot = Node("Screen", share.transform).AddComponent<BFDTakeScreenshotAndShare>();
            BFDTakeScreenshotAndShare rectShot = Node("Rect", share.transform).AddComponent<BFDTakeScreenshotAndShare>();
            Camera secondCamera = Node("SecondCamera", share.transform, false).AddComponent<Camera>();
            BFDTakeScreenshotAndShare secondCameraShot = secondCamera.gameObject.Add<BFDTakeScreenshotAndShare>("screenshotCamera", secondCamera);
            // The share manager gets all three takers and the second camera itself.
            ShareManager shareManager = share.Add<ShareManager>("rectTransform", rectShot, "mainScreenshot", screenShot, "secondCameraBFD", secondCameraShot, "secondCamera", secondCamera);

            // Hyper is added after every manager it refers to exists.
            root.Add<Hyper>(
                "notificationManager", Node("Notifications", root.transform).AddComponent<NotificationManager>(),
                "rateMeManager", Node("RateMe", root.transform).AddComponent<RateMeManager>(),
                "share", shareManager,
                "gameServices", Node("GameServices", root.transform).AddComponent<GameServicesManager>(),
                "audioManager", toolAudio,
                "adsManager", toolAds,
                "popUpManager", popUpManager,
                "iapManager", toolIap);
            root.AddComponent<HyperManager>();
            GameObject analytics = Node("Analytics", root.transform);
            analytics.Add<ToolAnalitycsManager>("firAnalytics", analytics.AddComponent<FirebaseAnalitycsManager>());
            Node("DailyRewards", root.transform).AddComponent<ToolDailyRewardsManager>();
            root.AddComponent<NotificationScheduler>();
            root.AddComponent<MusicManager>();
            root.AddComponent<CurrencyManager>();
            root.AddComponent<ScreenTaker>();
            // The flash image starts disabled. Ui's result is used only to reach the Image, so
            // Find fetches the object again by name for FlashEffect.
            Ui("Flash", popups.transform, true, typeof(Image)).GetComponent<Image>().enabled = false;
            popups.transform.Find("Flash").gameObject.AddComponent<FlashEffect>();
            return root;
        }

        /// <summary>A confirmation popup: title, message, accept and cancel buttons, open and close animations.</summary>
        public static ConfirmationPopup ConfirmationPopup(string name, Transform parent, string title, string message)
        {
            // The popup starts inactive and carries a CanvasGroup.
            GameObject popup = Ui(name, parent, false, typeof(CanvasGroup));
            // On unscaled time, so that it opens and closes over a paused level too.
            Animator animator = popup.AddComponent<Animator>();
            animator.updateMode = AnimatorUpdateMode.UnscaledTime;
            // The open and close states have no trigger. Each carries a link behaviour,
            // NavItemOpenLink or NavItemCloseLink.
            animator
                .AddState("open", Clip("Open", 0.25f), null, false, typeof(NavItemOpenLink))
                .AddState("close", Clip("Close", 0.25f), null, false, typeof(NavItemCloseLink));
            // Arguments are evaluated left to right, so each button exists before Find looks it up
            // to place its label.
            return popup.Add<ConfirmationPopup>(
                "_title", Label("Title", popup.transform, title),
                "_message", Label("Message", popup.transform, message),
                "_acceptButton", Button("AcceptButton", popup.transform),
                "_acceptTitle", Label("Label", popup.transform.Find("AcceptButton"), "Yes"),
                "_cancelButton", Button("CancelButton", popup.transform),
                "_cancelTitle", Label("Label", popup.transform.Find("CancelButton"), "No"));
        }
    }
}
