/*
 * Scene 2, the main menu, as its Unity scene holds it: the mountains with their levels (laid out by
 * LevelSelectorManager.SetupMountains), the level confirm screen, the character carousel (laid out
 * by UpdateCharactersScroll), gacha, lives, the dropdown, settings, the jigsaw picture (laid out by
 * its Setup), the character screens, the menu's tutorial blocks and, last, the MainMenuController,
 * so that the others have started (and queued their menu events) before it runs the queue.
 * Each animator gets the clips the flows wait on; a state's trigger is its own name.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Simulation;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    /// <summary>
    /// Builds the main menu scene. The public helpers (Keys, On, Screen, Icon, Share) are extension
    /// and factory methods that can be used outside this class. The private builders each make one
    /// root object and return whatever Build still has to wire into another component.
    /// </summary>
    public static class MainMenuScene
    {
        /// <summary>
        /// The unlock price handed to GachaManager as its unlockPrice; it is public, so other code
        /// can read the same figure.
        /// </summary>
        public const int GachaPrice = 200;

        /// <summary>
        /// The order matters. The confirm screen must exist before the level selector stores it.
        /// The dropdown must exist before the settings, because the settings listen to its button.
        /// The character and jigsaw screens are made after the blocker and then attached with Set
        /// rather than Add.
        /// </summary>
        public static void Build()
        {
            // With no rotation and z = -10, the orthographic camera looks along +z, so UI placed
            // at z = 0 is in front of it.
            Camera camera = Node("Main Camera").AddComponent<Camera>();
            // The MainCamera tag is what Camera.main looks up.
            camera.tag = "MainCamera";
            camera.orthographic = true;
            camera.transform.position = new Vector3(0, 0, -10);
            // Without an EventSystem, Unity UI dispatches no clicks to any of the buttons built
            // below.
            Node("EventSystem").AddComponent<EventSystem>();

            // ConfirmScreen runs first because LevelSelector stores its result in the manager's
            // confirmScreen field.
            LevelSelectorManager selector = LevelSelector(ConfirmScreen());
            Characters();

            GameObject gacha = Ui("GachaManager", null);
            // A false third argument builds the button switched off, as with the dropdown's IAP
            // button.
            Button gachaButton = Button("GachaButton", gacha.transform, false);
            // Add attaches the component and fills its fields from the name/value pairs that
            // follow. The price label is a child of the button, so it shows and hides with it.
            gacha.Add<GachaManager>("unlockPrice", GachaPrice, "gachaButton", gachaButton,
                "gachaButtonPriceText", Label("GachaButtonPriceText", gachaButton.transform));

            Lives();
            // The settings button is built inside the dropdown's menu but is handed out, because
            // SettingsController needs that same button, not a copy.
            Dropdown(out Button settingsButton);
            Settings(settingsButton);
            GameObject jigsaw = Ui("JigsawPictureManager", null);
            // The manager's screen field is left empty here and filled in after the blocker
            // exists.
            JigsawPictureManager jigsawManager = jigsaw.Add<JigsawPictureManager>("jigsawButton", Button("JigsawButton", jigsaw.transform));

            // The blocker: a full-screen button with no listener, drawn over the menu and under the screens
            // that the menu's events open, swallowing taps while those events run.
            GameObject menu = Ui("MainMenuController", null);
            Button blocker = Button("InteractionBlocker", menu.transform);
            FullScreen(blocker.gameObject);
            // The blocker is handed to the controller as a GameObject, so the controller works on
            // the whole object rather than on the Button component.
            menu.Add<MainMenuController>("delayBetweenEvents", 0.3f, "interactionBlocker", blocker.gameObject);

            // Set fills a field on a component that already exists. This lets both character
            // screens be built after the menu controller.
            selector.Set("mountainCharacterScreen", CharacterScreen<MountainCharacterScreen>("New character unlocked!"));
            selector.Set("mountainSecretCharacterScreen", CharacterScreen<MountainSecretCharacterScreen>("Secret character unlocked!"));
            jigsawManager.Set("screen", JigsawScreen());
            // The tutorial blocks are built before LevelScenes.TutorialController is called.
            Tutorials();
            LevelScenes.TutorialController();
        }

        /// <summary>Clip keys as (time, child path, active) triples.</summary>
        public static AnimationClip Keys(this AnimationClip clip, params object[] keys)
        {
            // The keys are read three at a time, so keys.Length must be a multiple of three. For
            // example, Keys(0.5f, "Lock", false) adds one key that hides the child Lock at 0.5.
            // Convert.ToSingle lets an int such as 0 stand for the time. An empty path, as in the
            // mountain's StaticExit, names the animated object itself.
            for (int i = 0; i < keys.Length; i += 3)
            {
                clip.keys.Add(new AnimationKey(Convert.ToSingle(keys[i]), (string)keys[i + 1], "active", (bool)keys[i + 2]));
            }
            return clip;
        }

        /// <summary>A state started by the trigger (or bool) of its own name.</summary>
        public static Animator On(this Animator animator, string trigger, AnimationClip clip)
        {
            // The state name doubles as its trigger, and the animator is returned so that calls
            // can be chained.
            return animator.AddState(trigger, clip, trigger);
        }

        /// <summary>A screen's animator: "Enter" on enable (its end event, if any), "Exit" ending with exitEvent.</summary>
        public static Animator Screen(GameObject screen, string exitEvent, string enterEvent = null, float exitLength = 0.25f, params object[] exitKeys)
        {
            // Enter is 0.25 long and is the state played on enable, with enterEvent at its end
            // only when one is given. Exit lasts exitLength, fires exitEvent at its end and
            // applies any extra exitKeys. For example, JigsawScreen passes both OnExitAnimationEnd
            // and OnEnterAnimationEnd.
            return screen.AddComponent<Animator>()
                .AddState("Enter", enterEvent == null ? Clip("Enter", 0.25f) : Clip("Enter", 0.25f, 0.25f, enterEvent), null, true)
                .On("Exit", Clip("Exit", exitLength, exitLength, exitEvent).Keys(exitKeys));
        }

        public static Image Icon(string name, Transform parent, bool active = true)
        {
            Image image = Ui(name, parent, active, typeof(Image)).GetComponent<Image>();
            // Each icon gets its own sprite, named after the object.
            image.sprite = new Sprite { name = name };
            return image;
        }

        /// <summary>Share settings for a screen: the shot is cut to it, without its close and share buttons.</summary>
        public static ShareScreenshootSettings Share(Transform cut, params Component[] hide)
        {
            ((RectTransform)cut).sizeDelta = new Vector2(1080, 1920);
            // The cut rect is first resized to 1080 by 1920. Nothing extra is shown, and only the
            // given components' GameObjects are hidden.
            return new ShareScreenshootSettings
            {
                screenshootCutRect = (RectTransform)cut, objectsToShow = new GameObject[0], shareTexts = new[] { "Look what I got on the mountain!" },
                objectsToHide = Array.ConvertAll(hide, b => b.gameObject)
            };
        }

        static LevelSelectorManager LevelSelector(LevelSelectorConfirmScreen confirm)
        {
            Transform root = Ui("LevelSelectorManager", null).transform;
            Button coinCounter = Button("CoinCounter", root);
            Transform container = Ui("MountainsContainer", root).transform;
            var mountainsData = LevelsAdministrator.MountainsData;
            // Mountains and nodes are one-to-one: node m belongs to mountain m + 1.
            RectTransform[] nodes = new RectTransform[mountainsData.Count];
            Transform nodesRoot = Ui("SelectionNodes", root).transform;
            for (int m = 0; m < mountainsData.Count; m++)
            {
                // Mountain ids start at 1, and each mountain is given as many level positions as
                // its levelsData holds.
                Mountain(container, m + 1, mountainsData[m].levelsData.Count);
                nodes[m] = (RectTransform)Ui("Node" + (m + 1), nodesRoot).transform;
                // Nodes sit 40 units apart along x: Node1 at 0, Node2 at 40, Node3 at 80.
                nodes[m].anchoredPosition = new Vector2(40 * m, 0);
            }

            // The indicator starts inactive. Its only state, Hide, ends in OnHideAnimationEnd.
            GameObject indicator = Ui("NextPlayableLevelIndicator", root, false);
            indicator.AddComponent<Animator>().On("Hide", Clip("Hide", 0.25f, 0.25f, "OnHideAnimationEnd"));
            // The arrow and the hand both start hidden.
            indicator.Add<NextPlayableLevelIndicator>("arrow", Icon("Arrow", indicator.transform, false).gameObject,
                "hand", Icon("Hand", indicator.transform, false).gameObject);

            LevelSelectorManager manager = root.gameObject.Add<LevelSelectorManager>(
                "coinCounterText", Label("CoinCounterText", coinCounter.transform),
                "mountainAppleCounterText", Label("MountainAppleCounterText", root),
                "mountainJigsawCounterText", Label("MountainJigsawCounterText", root),
                "mountainsContainer", container,
                "confirmScreen", confirm,
                "previousMountainButton", Button("PreviousMountainButton", root),
                "nextMountainButton", Button("NextMountainButton", root),
                "selectNode", Ui("SelectNode", nodesRoot).transform,
                "selectionNodes", nodes,
                "nextPlayableLevelIndicator", indicator.GetComponent<NextPlayableLevelIndicator>());
            // SetupMountains reads the fields set just above, so it must come after Add. It fills
            // manager.mountains and their levelElements, which the loop below walks.
            manager.SetupMountains();
            // Named after their levels so that `click` can tell them apart.
            foreach (LevelSelectorMountain mountain in manager.mountains)
            {
                foreach (LevelSelectorElement element in mountain.levelElements)
                {
                    // A level whose levelId is 3 becomes "Level3".
                    element.name = "Level" + element.levelData.levelId;
                }
            }
            return manager;
        }

        /// <summary>A mountain: its lock (with the apples it needs) and the level template that Setup clones.</summary>
        static void Mountain(Transform container, int id, int levelCount)
        {
            GameObject mountain = Ui("Mountain" + id, container);
            // StaticUnlock hides the Lock at once. Unlock hides it halfway through a 1-second clip
            // and fires OnUnlockAnimationEnd at the end. Exit hides the whole mountain when its
            // 0.5 clip ends, and StaticExit hides it at once.
            mountain.AddComponent<Animator>()
                .On("StaticUnlock", Clip("StaticUnlock", 0).Keys(0, "Lock", false))
                .On("StaticExit", Clip("StaticExit", 0).Keys(0, "", false))
                .On("Enter", Clip("Enter", 0.5f, 0.5f, "EnterAnimationEnd"))
                .On("Exit", Clip("Exit", 0.5f).Keys(0.5f, "", false))
                .On("Unlock", Clip("Unlock", 1f, 1f, "OnUnlockAnimationEnd").Keys(0.5f, "Lock", false));
            GameObject lockNode = Ui("Lock", mountain.transform);
            Icon("Padlock", lockNode.transform);
            // There is one position per level, in a zigzag. i = 0 gives (-1, -2), i = 1 gives (1,
            // -0.5) and i = 2 gives (-1, 1).
            Vector3[] positions = new Vector3[levelCount];
            for (int i = 0; i < levelCount; i++)
            {
                positions[i] = new Vector3(i % 2 == 0 ? -1 : 1, i * 1.5f - 2, 0);
            }
            // The apples text is a child of the Lock, so any state that hides the Lock also hides
            // the text.
            mountain.Add<LevelSelectorMountain>("applesForUnlockText", Label("ApplesForUnlockText", lockNode.transform), "levelElementPositions", positions);

            // This single "Level" button is the template, placed under its own Levels container.
            Button level = Button("Level", Ui("Levels", mountain.transform).transform);
            Transform t = level.transform;
            // Only the padlock starts visible. The jigsaw, gold apple and highlight are switched
            // on by the states below.
            Icon("Padlock", t);
            Icon("Jigsaw", t, false);
            Icon("GoldApple", t, false);
            Icon("Highlight", t, false);
            // The Static* states show progress already seen, the Animate* ones what was just earned;
            // "Animate" then plays the element's turn in the mountain's queue.
            Animator animator = level.gameObject.AddComponent<Animator>()
                .On("StaticUnlock", Clip("StaticUnlock", 0).Keys(0, "Padlock", false))
                .On("AnimateUnlock", Clip("AnimateUnlock", 0).Keys(0, "Padlock", false))
                .On("StaticJigsaw", Clip("StaticJigsaw", 0).Keys(0, "Jigsaw", true))
                .On("AnimateJigsaw", Clip("AnimateJigsaw", 0).Keys(0, "Jigsaw", true))
                .On("StaticGoldApple", Clip("StaticGoldApple", 0).Keys(0, "GoldApple", true))
                .On("AnimateGoldApple", Clip("AnimateGoldApple", 0).Keys(0, "GoldApple", true))
                .On("Animate", Clip("Animate", 0.5f, 0.5f, "OnAnimationsEnd").Keys(0, "Highlight", true, 0.5f, "Highlight", false));
            // The same animator built above is handed to the element, so the element's triggers
            // reach these states.
            level.gameObject.Add<LevelSelectorElement>("appleCounterText", Label("AppleCounterText", t), "selectButton", level, "animator", animator);
        }

        static LevelSelectorConfirmScreen ConfirmScreen()
        {
            // The screen starts inactive, so it is the enable that plays Enter, and its exit fires
            // OnCloseAnimationEnd.
            GameObject screen = Ui("LevelSelectorConfirmScreen", null, false);
            Transform t = screen.transform;
            Screen(screen, "OnCloseAnimationEnd");
            GameObject lives = Ui("LivesCounter", t);
            // The gacha button starts hidden, and its price text lives under it.
            Button gacha = Button("GachaButton", t, false);
            // The apple icon switches between the normal and gold sprites, and the jigsaw image
            // between on and off. These sprites are named objects rather than children of the
            // screen.
            return screen.Add<LevelSelectorConfirmScreen>(
                "closeButton", Button("CloseButton", t), "playButton", Button("PlayButton", t),
                "previousLevelButton", Button("PreviousLevelButton", t), "nextLevelButton", Button("NextLevelButton", t),
                "levelNameText", Label("LevelNameText", t),
                "appleCounterIcon", Icon("AppleCounterIcon", t), "appleCounterText", Label("AppleCounterText", t),
                "normalAppleSprite", new Sprite { name = "Apple" }, "goldAppleSprite", new Sprite { name = "GoldApple" },
                "jigsawImage", Icon("JigsawImage", t),
                "jigsawOnSprite", new Sprite { name = "JigsawOn" }, "jigsawOffSprite", new Sprite { name = "JigsawOff" },
                "livesCounter", lives, "totalLivesText", Label("TotalLivesText", lives.transform),
                "gachaButton", gacha, "gachaPriceText", Label("GachaPriceText", gacha.transform));
        }

        /// <summary>A character reveal: the model, a title, close and share; its exit ends in OnCloseAnimationEnd.</summary>
        static T CharacterScreen<T>(string title) where T : MonoBehaviour
        {
            // The screen is named after its type, for example MountainCharacterScreen, and starts
            // inactive.
            GameObject screen = Ui(typeof(T).Name, null, false);
            Screen(screen, "OnCloseAnimationEnd");
            Label("Title", screen.transform, title);
            GameObject model = Node("Model", screen.transform, true, typeof(MeshFilter), typeof(MeshRenderer));
            Button close = Button("CloseButton", screen.transform), share = Button("ShareButton", screen.transform);
            // The shot is cut to this screen, leaving out its close and share buttons.
            return screen.Add<T>("modelFilter", model.GetComponent<MeshFilter>(), "modelRenderer", model.GetComponent<MeshRenderer>(),
                "closeButton", close, "shareButton", share, "screenshootShareSettings", Share(screen.transform, close, share));
        }

        static void Characters()
        {
            GameObject root = Ui("CharacterSelectorManager", null);
            GameObject scrollNode = Ui("CharacterSelectorScroll", root.transform);
            // With vertical switched off, the carousel scrolls only sideways.
            ScrollRect scrollRect = scrollNode.AddComponent<ScrollRect>();
            scrollRect.content = (RectTransform)Ui("Content", scrollNode.transform).transform;
            scrollRect.vertical = false;
            // Each slot is 200 by 200 with 50 between slots, and three slots are visible at once.
            CharacterSelectorScroll scroll = scrollNode.Add<CharacterSelectorScroll>(
                "size", new Vector2(200, 200), "spacing", 50f, "snapSpeed", 10f, "visibleElements", 3,
                "scrollRect", scrollRect, "content", scrollRect.content);

            // This slot is the template; its CharacterSelectorElement becomes
            // originalCharacterSelectorElement.
            GameObject slot = Ui("Character", scrollRect.content);
            Node("Model", slot.transform, true, typeof(MeshFilter), typeof(MeshRenderer));
            Icon("Padlock", slot.transform);
            Button("FocusButton", slot.transform);
            CharacterSelectorManager manager = root.Add<CharacterSelectorManager>("scroll", scroll,
                "lockedCharacterTexture", new Texture2D(1, 1) { name = "LockedCharacter" },
                "originalCharacterSelectorElement", slot.AddComponent<CharacterSelectorElement>());
            // UpdateCharactersScroll fills scroll.elements, which the loop below renames, for
            // example "Character" plus the id.
            manager.UpdateCharactersScroll();
            foreach (CharacterSelectorElement element in scroll.elements)
            {
                element.name = "Character" + element.characterData.UniqueId;
            }
        }

        static void Lives()
        {
            GameObject root = Ui("LivesController", null);
            GameObject total = Ui("TotalLivesCounter", root.transform);
            total.transform.localPosition = new Vector3(1.5f, 4, 0);
            Button totalButton = Button("TotalLivesButton", total.transform);
            GameObject timer = Ui("FreeLivesTimeCounter", root.transform);
            timer.transform.localPosition = new Vector3(1.5f, 3, 0);
            // The timer gets an animator with no states.
            timer.AddComponent<Animator>();
            FreeLivesTimeCounter counter = timer.Add<FreeLivesTimeCounter>(
                "leftTimeText", Label("LeftTimeText", timer.transform), "leftTimeSlider", Icon("LeftTimeSlider", timer.transform),
                "livesText", Label("LivesText", timer.transform));
            // The heart that flies from the timer to the total on a claim: a prefab asset.
            Prefabs.Register("Prefabs/ClaimHeart", () => Icon("ClaimHeart", null).gameObject);
            // The heart icon and total text sit under the total button. The claim button sits
            // under the timer, not under the total.
            root.Add<LivesController>("totalLivesCounter", total, "totalLivesButton", totalButton,
                "totalLivesHeart", Icon("TotalLivesHeart", totalButton.transform).transform,
                "totalLivesText", Label("TotalLivesText", totalButton.transform),
                "freeLivesTimeCounter", counter, "claimHeartPrefab", Resources.Load<GameObject>("Prefabs/ClaimHeart"),
                "claimButton", Button("ClaimButton", timer.transform));
        }

        static void Dropdown(out Button settingsButton)
        {
            GameObject root = Ui("MainMenuDropdown", null);
            Button menuButton = Button("MenuButton", root.transform);
            GameObject menu = Ui("Menu", root.transform, false);
            // The menu starts inactive, and its Exit clip fires OnExitAnimationEnd.
            Screen(menu, "OnExitAnimationEnd");
            Transform t = menu.transform;
            MainMenuDropdown dropdown = root.Add<MainMenuDropdown>("menu", menu, "menuButton", menuButton,
                "closeButton", Button("CloseButton", t), "gachaButton", Button("GachaButton", t), "livesButton", Button("LivesButton", t),
                // Every menu caller leaves the IAP screen out of the store, this button's own call too
                // (it would ask for a screen it excludes), so the in-app screen is off in the menu.
                "iapButton", Button("IAPButton", t, false), "settingsButton", settingsButton = Button("SettingsButton", t));
            // The component's onExitAnimationEnd calls the dropdown's OnCloseAnimationEnd, so
            // closing the menu completes in the dropdown.
            menu.AddComponent<MainMenuDropdownAnimatorEvents>().onExitAnimationEnd.AddPersistentListener(dropdown, "OnCloseAnimationEnd");
        }

        static void Settings(Button settingsButton)
        {
            GameObject root = Ui("SettingsController", null);
            GameObject screen = Ui("SettingsScreen", root.transform, false);
            Transform t = screen.transform;
            // screenAnimator is the animator that Screen returns, so the controller can trigger
            // the screen's Enter and Exit. The cheats button is off.
            SettingsController settings = root.Add<SettingsController>(
                "screenAnimator", Screen(screen, "OnCloseAnimationEnd"), "settingsButton", settingsButton, "closeButton", Button("CloseButton", t),
                "notificationsToggle", Toggle("NotificationsToggle", t), "musicToggle", Toggle("MusicToggle", t), "sfxToggle", Toggle("SfxToggle", t),
                "languageButton", Button("LanguageButton", t), "hyperButton", Button("HyperButton", t),
                "cheatsButton", Button("CheatsButton", t, false));
            // The screen's close event is passed on to the controller's OnScreenCloseAnimationEnd.
            screen.AddComponent<SettingsScreenAnimatorEvents>().onCloseAnimationEnd.AddPersistentListener(settings, "OnScreenCloseAnimationEnd");
        }

        static Toggle Toggle(string name, Transform parent)
        {
            // An Image is added for the toggle to draw on, and every toggle starts on.
            Toggle toggle = Ui(name, parent, true, typeof(Image)).AddComponent<Toggle>();
            toggle.isOn = true;
            return toggle;
        }

        static JigsawPictureScreen JigsawScreen()
        {
            GameObject screen = Ui("JigsawPictureScreen", null, false);
            // This is the only Screen call shown that has an enter event.
            Screen(screen, "OnExitAnimationEnd", "OnEnterAnimationEnd");
            Transform pieces = Ui("Jigsaws", screen.transform).transform;
            // The piece is a template that Setup copies across the picture.
            GameObject piece = Icon("Jigsaw", pieces).gameObject;
            // A piece covers its part of the picture; "Off" takes it away.
            piece.AddComponent<Animator>().On("Off", Clip("Off", 0.3f).Keys(0.3f, "", false))
                .AddState("Layer1", Clip("Revealed", 0f).Keys(0f, "", false));
            Button close = Button("CloseButton", screen.transform), share = Button("ShareButton", screen.transform);
            // The picture is 8 pieces wide, and alternating pieces are tinted 0.8 and 0.6 grey.
            JigsawPictureScreen pictureScreen = screen.Add<JigsawPictureScreen>("widthCount", 8, "jigsawsRoot", pieces,
                "defaultJigsaw", piece.AddComponent<JigsawPictureElement>(),
                "oddColor", new Color(0.8f, 0.8f, 0.8f, 1), "evenColor", new Color(0.6f, 0.6f, 0.6f, 1),
                "closeButton", close, "shareButton", share, "screenshootShareSettings", Share(screen.transform, close, share));
            // Setup reads the fields set by Add, so it must run after it.
            pictureScreen.Setup();
            return pictureScreen;
        }

        /// <summary>The menu's tutorial blocks: a panel with the message (and OK where the player ends it).</summary>
        static void Tutorials()
        {
            Transform root = Ui("Tutorials", null).transform;
            // The first is ended by picking a level, the second by the first claim of free lives.
            Basic(root, TutorialKey.LevelTutorialComplete, false);
            // Neither of the first two blocks gets an OK button.
            Basic(root, TutorialKey.OutOfLives, false);
            // Of the three basic blocks, only this one gets an OK button.
            Basic(root, TutorialKey.FreeLivesClaim, true);

            // The block is named after its key. Its screen starts hidden and holds a gacha button
            // in place of an OK button.
            GameObject block = Ui(TutorialKey.FreeGacha.ToString(), root);
            GameObject screen = Ui("TutorialScreen", block.transform, false);
            block.Add<FreeGachaTutorialBlock>("key", TutorialKey.FreeGacha, "tutorialScreen", screen,
                "gachaButton", Button("GachaButton", screen.transform), "messageText", Label("MessageText", screen.transform));
        }

        static void Basic(Transform root, TutorialKey key, bool ok)
        {
            // The block's object is named after the key's enum name.
            GameObject block = Ui(key.ToString(), root);
            // The panel starts hidden and is the block's only object to show. okButton is null
            // when ok is false.
            GameObject panel = Ui("Panel", block.transform, false);
            block.Add<BasicTutorialBlock>("key", key, "messageText", Label("MessageText", panel.transform),
                "okButton", ok ? Button("OkButton", panel.transform) : null,
                "objectsToShow", new[] { panel });
        }
    }
}
