/*
 * Scene 4, "Game": a mountain level. What every level scene holds (Level), plus the level GUI (coin
 * counter, jigsaw icon, progress bar), the death screen, the level complete screen, the pause screen,
 * the level's tutorial blocks and the rising peaks below the spawn floor. Each animator gets the
 * clips whose events the flows wait on. The three screens cover the level and take the pointer, as their
 * Unity canvases do.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static partial class LevelScenes
    {
        public static void Game()
        {
            // false: not the tutorial level; Level returns the canvas in front of the camera,
            // under which this scene's UI goes.
            Transform canvas = Level(false);

            GameObject gui = Ui("LevelGUIController", canvas);
            RectTransform coinIcon = (RectTransform)Ui("CoinIcon", gui.transform).transform;
            coinIcon.localPosition = new Vector3(-2.2f, 4.4f, 0f);
            Picture("Icon", coinIcon, "Coin");
            // The jigsaw icon starts hidden.
            GameObject jigsawIcon = Picture("JigsawIcon", gui.transform, "JigsawPiece", false);
            jigsawIcon.transform.localPosition = new Vector3(-1.2f, 4.4f, 0f);
            Slider progress = Ui("ProgressBar", gui.transform).AddComponent<Slider>();
            progress.transform.localPosition = new Vector3(0f, 4.7f, 0f);
            // Add sets fields by name, so each string must match a LevelGUIController field; the
            // value after each name is that field's value.
            gui.Add<LevelGUIController>(
                "coinIcon", coinIcon,
                "coinCounterText", Label("CoinCounterText", coinIcon, "0"),
                "jigsawIcon", jigsawIcon,
                "progressBar", progress,
                "deathScreen", DeathScreen(canvas),
                "levelCompleteScreen", CompleteScreen(canvas),
                "tapsForHidePhone", 3,
                "phoneTapAnimator", Hint("TapHint", canvas, "Tap to flip", false).GetComponent<Animator>());

            GameObject pause = Ui("PauseManager", canvas);
            // The pause button sits outside the full-screen pause screen, so it stays reachable
            // while the screen is hidden.
            GameObject pauseScreen = FullScreen(Ui("PauseScreen", pause.transform, false, typeof(Image)));
            Label("Title", pauseScreen.transform, "Paused");
            pause.Add<PauseManager>(
                "pauseButton", Button("PauseButton", pause.transform),
                "resumeButton", Button("ResumeButton", pauseScreen.transform),
                "backButton", Button("BackButton", pauseScreen.transform),
                "pauseScreen", pauseScreen);

            Transform tutorials = Ui("Tutorials", canvas).transform;
            // One block per key, each with its own panel, hidden until the block shows its
            // objectsToShow.
            foreach (TutorialKey key in new[] { TutorialKey.Death, TutorialKey.LiveOut, TutorialKey.LevelComplete })
            {
                GameObject block = Ui(key.ToString(), tutorials);
                GameObject panel = Ui("Panel", block.transform, false, typeof(Image));
                block.Add<BasicTutorialBlock>("key", key, "messageText", Label("MessageText", panel.transform),
                    "okButton", Button("OkButton", panel.transform), "objectsToShow", new[] { panel });
            }

            Peaks();
        }

        /// <summary>The peaks: a trigger wall across the slope, two floors below the spawn, moving up the slope.</summary>
        static void Peaks()
        {
            GameObject peaks = Node("Peaks");
            peaks.tag = "Peaks";
            // Ignore Raycast, like the pickups, so raycasts on the default mask pass through the
            // wall.
            peaks.layer = LevelPrefabs.IgnoreRaycastLayer;
            // 12 wide across the slope and 0.3 deep: a thin trigger wall rather than a solid
            // block.
            peaks.Add<BoxCollider>("isTrigger", true, "size", new Vector3(12f, 1.2f, 0.3f));
            Transform body = Node("Body", peaks.transform, true, typeof(MeshFilter), typeof(MeshRenderer)).transform;
            Peaks component = peaks.Add<Peaks>("body", body, "rotationSpeed", 180f, "nearbyShake", new CameraShakeSettings(), "cameraDistanceToShake", 1f);
            // As the editor's context menu "Set Forward Direction" left it: turned up the slope, the direction stored.
            typeof(Peaks).GetMethod("SetForwardDirection", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(component, null);
            // Uses the forward direction set by the call above, so that call must come first; the
            // wall stands at StandHeight and 2 units behind the spawn along that direction.
            peaks.transform.position = Vector3.up * LevelPrefabs.StandHeight - peaks.transform.forward * 2f;
        }

        /// <summary>The death screen: the ghost counts a life down, then the buttons its flow shows.</summary>
        static DeathScreen DeathScreen(Transform canvas)
        {
            // The CanvasGroup lets the screen gate the pointer: Commands.Reachable refuses clicks
            // below a group that is not interactable or does not block raycasts.
            GameObject screen = FullScreen(Ui("DeathScreen", canvas, false, typeof(CanvasGroup), typeof(Image)));
            Label("Title", screen.transform, "You fell!");
            GameObject ghost = Picture("Ghost", screen.transform, "Ghost", false);
            GameObject lives = Ui("Lives", ghost.transform);
            // The Enter clip's event fires at 0.6 of its 1 second and calls
            // OnLeftLivesCounterChange on the ghost's object, where DeathScreenGhostAnimatorEvents
            // sits.
            ghost.AddComponent<Animator>().AddState("Enter", Clip("Enter", 1f, 0.6f, "OnLeftLivesCounterChange"), null, true);
            DeathScreenGhostAnimatorEvents events = ghost.AddComponent<DeathScreenGhostAnimatorEvents>();

            // Kept in locals because their price and lives labels are built as their children
            // below.
            Button retryLive = Button("RetryLiveButton", screen.transform, false);
            Button retryCoins = Button("RetryCoinsButton", screen.transform, false);
            // FindObjectOfType finds the VignetteEffect that Level built, so Level has to run
            // first, as it does at the top of Game.
            DeathScreen death = screen.Add<DeathScreen>(
                "vignette", Object.FindObjectOfType<VignetteEffect>(),
                "focusDelay", 0.5f, "focusPercent", 0.3f, "focusTime", 0.5f, "disableDelay", 0.5f,
                "focusTimeCurve", Curve(0f, 0f, 1f, 1f),
                "ghost", ghost,
                "totalLivesInGhostTextRoot", lives,
                "totalLivesTextInGhost", Label("Count", lives.transform),
                "backButton", Button("BackButton", screen.transform, false),
                "retryButton", Button("RetryButton", screen.transform, false),
                "storeButton", Button("StoreButton", screen.transform),
                "retryLiveButton", retryLive,
                "totalLivesText", Label("TotalLivesText", retryLive.transform),
                "retryAdButton", Button("RetryAdButton", screen.transform, false),
                "retryCoinsButton", retryCoins,
                "addLivePriceText", Label("AddLivePriceText", retryCoins.transform));
            // A persistent listener, like one set in the inspector, routes the ghost's animation
            // event to the screen's counter method.
            events.onLeftLivesCounterChange.AddPersistentListener(death, "OnLeftLivesGhostCounterChange");
            return death;
        }

        /// <summary>The level complete screen: it appears, drops the apple slots one by one, then the gold apple and jigsaw piece.</summary>
        static GameObject CompleteScreen(Transform canvas)
        {
            // Unlike the death screen it has no CanvasGroup, so only its own active state decides
            // whether it blocks the pointer.
            GameObject screen = FullScreen(Ui("LevelCompleteScreen", canvas, false, typeof(Image)));
            Label("Title", screen.transform, "Level complete!");
            GameObject slot = Picture("AppleSlot", Ui("Apples", screen.transform).transform, "AppleSlot");
            // Initialize shows a taken apple (its slot part); the drop shows its picture.
            GameObject taken = Ui("Apple", slot.transform, false);
            // The icon stays hidden until the Drop clip's key at 0.3 turns on "Apple/Icon", a path
            // relative to the slot.
            Picture("Icon", taken.transform, "Apple", false);
            // The end event fires at 0.3, the same moment the key shows the icon.
            AnimationClip drop = Clip("Drop", 0.3f, 0.3f, "OnDropAnimationEnd");
            drop.keys.Add(new AnimationKey(0.3f, "Apple/Icon", "active", true));
            slot.AddComponent<Animator>().AddState("Drop", drop, "Drop");
            AppleGUIElement apple = slot.Add<AppleGUIElement>("apple", taken);
            Picture("GoldApple", screen.transform, "GoldApple", false);
            Picture("JigsawPiece", screen.transform, "JigsawPiece", false);
            // Each clip shows its picture with a key at time 0 and fires its end event at 0.5.
            AnimationClip gold = Clip("Gold", 0.5f, 0.5f, "OnGoldDropAnimationEnd"), jigsaw = Clip("Jigsaw", 0.5f, 0.5f, "OnJigsawDropAnimationEnd");
            gold.keys.Add(new AnimationKey(0f, "GoldApple", "active", true));
            jigsaw.keys.Add(new AnimationKey(0f, "JigsawPiece", "active", true));
            // Appear, added with the same flag the entry states elsewhere get, fires
            // OnAppearAnimationEnd at 0.5 s; Gold and Jigsaw follow it.
            screen.AddComponent<Animator>()
                .AddState("Appear", Clip("Appear", 0.5f, 0.5f, "OnAppearAnimationEnd"), null, true)
                .AddState("Gold", gold, "Gold")
                .AddState("Jigsaw", jigsaw, "Jigsaw");
            screen.Add<LevelCompleteScreen>(
                "retryButton", Button("RetryButton", screen.transform, false),
                "continueButton", Button("ContinueButton", screen.transform, false),
                "currentCoinCountText", Label("CoinCountText", screen.transform),
                "defaultApple", apple);
            return screen;
        }

        static GameObject Picture(string name, Transform parent, string sprite, bool active = true)
        {
            GameObject picture = Ui(name, parent, active, typeof(Image));
            // The sprite carries only a name, taken from the sprite argument.
            picture.GetComponent<Image>().sprite = new Sprite { name = sprite };
            return picture;
        }
    }
}
