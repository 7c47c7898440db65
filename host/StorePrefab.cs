/*
 * The store prefab ("Prefabs/Store"), instantiated by StoreManager.Instance on first use and kept
 * across scenes: a canvas (hidden until opened) with the screen name, coin counter, close button,
 * the node selector and the gacha, lives and in-app screens. The canvas animator's exit reaches
 * StoreManager.OnExitAnimationEnd through StoreAnimatorEvents; screens exit faster than the canvas,
 * so the open screen has closed before the canvas hides.
 */
using UnityEngine;
using UnityEngine.UI;
using static Host.Build;
using static Host.MainMenuScene;

namespace Host
{
    /// <summary>
    /// Builds the store's object tree in code and hands each component the children it reads,
    /// paired by field name.
    /// </summary>
    public static class StorePrefab
    {
        /// <summary>
        /// Returns the root, which carries StoreManager. The canvas, selector and three screens sit
        /// below it.
        /// </summary>
        public static GameObject Create()
        {
            GameObject root = Node("Store");
            GameObject canvas = Ui("Canvas", root.transform, false, typeof(Canvas));
            // Enter is the default state. The Exit trigger plays a 0.3 s clip with an
            // OnExitAnimationEnd event at its last moment.
            Animator animator = canvas.AddComponent<Animator>()
                .AddState("Enter", Clip("Enter", 0.25f), null, true)
                .On("Exit", Clip("Exit", 0.3f, 0.3f, "OnExitAnimationEnd"));
            Transform t = canvas.transform;

            GameObject selector = Ui("Selector", t);
            // Three nodes, one per store screen built below. The selection indicator is parented
            // to the first, so it starts on Node1.
            RectTransform[] nodes = new RectTransform[3];
            for (int i = 0; i < nodes.Length; i++)
            {
                nodes[i] = (RectTransform)Ui("Node" + (i + 1), selector.transform).transform;
            }
            NodeSelector nodeSelector = selector.Add<NodeSelector>("previousButton", Button("PreviousButton", selector.transform),
                "nextButton", Button("NextButton", selector.transform), "selectionIndicator", Ui("SelectionIndicator", nodes[0]).transform, "nodes", nodes);

            // Screens are listed Gacha, Lives, IAP, the same count as the selector's nodes.
            // StoreManager also receives the canvas and animator built above.
            StoreManager store = root.Add<StoreManager>("canvas", canvas.GetComponent<Canvas>(), "animator", animator,
                "screenNameText", Label("ScreenNameText", t), "coinsCounterText", Label("CoinsCounterText", t),
                "closeButton", Button("CloseButton", t),
                "screens", new StoreScreen[] { Gacha(t), LivesScreen(t), Iap(t) }, "selector", nodeSelector);
            // Animation events only reach components on the animated object, so
            // StoreAnimatorEvents on the canvas relays the exit to StoreManager on the root.
            canvas.AddComponent<StoreAnimatorEvents>().onExitAnimationEnd.AddPersistentListener(store, "OnExitAnimationEnd");
            return root;
        }

        /// <summary>
        /// Every store screen shares the same enter and exit callback names and a 0.2 s exit.
        /// exitKeys are passed through to MainMenuScene.Screen unchanged.
        /// </summary>
        static GameObject Screen(string name, Transform parent, params object[] exitKeys)
        {
            GameObject screen = Ui(name, parent, false);
            MainMenuScene.Screen(screen, "OnExitAnimationEnd", "OnEnterAnimationEnd", 0.2f, exitKeys);
            return screen;
        }

        static StoreScreen Gacha(Transform parent)
        {
            // The extra key (0.2 s, "Result", false) is the counterpart of the Activate key below,
            // which sets Result to true at 0.
            GameObject screen = Screen("GachaStoreScreen", parent, 0.2f, "Result", false);
            Transform t = screen.transform;
            Button unlock = Button("UnlockButton", t);
            // "Activate" plays the draw and shows its result: the character, retry, share and close.
            GameObject result = Ui("Result", t, false);
            screen.GetComponent<Animator>().On("Activate", Clip("Activate", 1f).Keys(0, "Result", true));
            // Retry, close and share live under Result, which starts inactive, so they appear only
            // with a drawn result.
            Button retry = Button("RetryButton", result.transform), close = Button("CloseButton", result.transform), share = Button("ShareButton", result.transform);
            // Unlock and retry prices both show GachaPrice, and the FREE label starts hidden. The
            // share settings receive the result's close and share buttons.
            return screen.Add<GachaStoreScreen>("screenName", "Gacha", "screenType", StoreScreenType.Gacha,
                "unlockButton", unlock, "freeUnlockButton", Label("FreeUnlockButton", unlock.transform, "FREE", false).gameObject,
                "unlockButtonPriceText", Label("UnlockButtonPriceText", unlock.transform, GachaPrice.ToString()),
                "coinsCounterText", Label("CoinsCounterText", t),
                "closeButton", close,
                "retryButton", retry, "retryButtonPriceText", Label("RetryButtonPriceText", retry.transform, GachaPrice.ToString()),
                "unlockedCharacterModelObject", Node("UnlockedCharacterModel", result.transform, true, typeof(MeshFilter), typeof(MeshRenderer)).transform,
                "shareButton", share, "screenshootShareSettings", Share(result.transform, close, share));
        }

        static StoreScreen LivesScreen(Transform parent)
        {
            GameObject screen = Screen("LivesStoreScreen", parent);
            Transform t = screen.transform;
            // The price and lives-count labels are children of the coins button, so they sit on
            // it.
            Button forCoins = Button("LivesForCoinsButton", t);
            return screen.Add<LivesStoreScreen>("screenName", "Lives", "screenType", StoreScreenType.Lives,
                "totalLivesText", Label("TotalLivesText", t), "livesForCoinsButton", forCoins,
                "livesForCoinsPriceText", Label("LivesForCoinsPriceText", forCoins.transform),
                "livesObtainedForCoinsText", Label("LivesObtainedForCoinsText", forCoins.transform),
                "infiniteLivesButton", Button("InfiniteLivesButton", t));
        }

        static StoreScreen Iap(Transform parent)
        {
            GameObject screen = Screen("IAPStoreScreen", parent);
            // Makes one button per IAP_Product value, named from the enum, e.g. purchase1Button.
            // Four values give four buttons, and a new value gets its own button with no other
            // change here.
            foreach (IAP_Product product in System.Enum.GetValues(typeof(IAP_Product)))
            {
                Button buy = Button(product + "Button", screen.transform);
                // IAP_EditorHelper is told which product this button stands for.
                buy.gameObject.Add<IAP_EditorHelper>("product", product);
            }
            // The screen holds no references to its buttons; each button knows its product only
            // through its helper.
            return screen.Add<IAPStoreScreen>("screenName", "Shop", "screenType", StoreScreenType.IAP);
        }
    }
}
