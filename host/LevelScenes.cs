/*
 * The level scenes. Level() lays out what every level scene holds: the managers, the level generator,
 * the character with all its parts, the flip buttons and swipe zone, the orthographic camera that
 * follows the character (its canvas in front of it, as a screen-space camera canvas sits) and the
 * screen effects. Scene 3, the tutorial level, adds the tutorial manager with its hints and coin counter.
 */
using Cinemachine;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Host.Build;

namespace Host
{
    public static partial class LevelScenes
    {
        public static void Tutorial()
        {
            Transform canvas = Level(true);
            Transform tapHint = Hint("TapHint", canvas, "Tap to flip", true);
            Transform mudHint = Hint("MudHint", canvas, "Tap fast to get out of the mud", false);

            GameObject counter = Ui("CoinsCounter", canvas);
            counter.transform.localPosition = new Vector3(-1.5f, 3.5f, 0f);
            Transform icon = Ui("Icon", counter.transform, false, typeof(Image)).transform;
            TextMeshProUGUI count = Label("Count", counter.transform, "0", false);
            AnimationClip enter = Clip("Enter", 0.3f);
            enter.keys.Add(new AnimationKey(0f, "Icon", "active", true));
            enter.keys.Add(new AnimationKey(0f, "Count", "active", true));
            counter.AddComponent<Animator>().AddState("Enter", enter, "Enter");

            Node("LevelTutorialManager").Add<LevelTutorialManager>(
                "tapsForHideUI", 3,
                "phoneTapAnimator", tapHint.GetComponent<Animator>(),
                "mudPhoneTapAnimator", mudHint.GetComponent<Animator>(),
                "coinsCounterAnimator", counter.GetComponent<Animator>(),
                "coinsCounterText", count,
                "coinUIIcon", icon);
        }

        /// <summary>What every level scene holds; returns the canvas in front of the camera for the scene's own UI.</summary>
        static Transform Level(bool tutorialMode)
        {
            Node("EventSystem").AddComponent<EventSystem>();
            Node("LevelManager").Add<LevelManager>(
                "tutorialMode", tutorialMode,
                "coinPrefab", Resources.Load<GameObject>(LevelPrefabs.CoinPrefab),
                "tombstonePrefab", Resources.Load<Tombstone>(LevelPrefabs.TombstonePrefab));
            Node("LevelGenerator").AddComponent<LevelGenerator>();
            Node("ApplesManager").AddComponent<ApplesManager>();
            Node("ParticleManager").AddComponent<ParticleManager>();
            Object.Instantiate(Resources.Load<GameObject>("Prefabs/TransformLerper")).name = "TransformLerper";

            GameObject buttons = Ui("FlipButtons", null, true, typeof(Canvas));
            buttons.Add<CharacterFlipButtonsController>(
                "leftButton", Ui("LeftButton", buttons.transform, true, typeof(Image)).Add<VirtualButton>("simultionKey", KeyCode.LeftArrow),
                "rightButton", Ui("RightButton", buttons.transform, true, typeof(Image)).Add<VirtualButton>("simultionKey", KeyCode.RightArrow));
            Ui("SwipeZone", null, true, typeof(Canvas), typeof(Image)).Add<VirtualSwipeZone>("minimunMagnitude", 5f);

            Transform character = Character();

            // The scene's view: orthographic, looking up the slope; the virtual camera keeps it on the character.
            GameObject camera = Node("MainCamera");
            camera.tag = "MainCamera";
            camera.transform.SetPositionAndRotation(character.position + new Vector3(0f, 12f, -14f), Quaternion.Euler(40f, 0f, 0f));
            camera.Add<Camera>("orthographic", true, "orthographicSize", 5f);
            camera.AddComponent<CinemachineConfiner>();
            camera.AddComponent<CinemachineFramingTransposer>();
            camera.Add<CinemachineVirtualCamera>("Follow", character);
            camera.AddComponent<CameraController>();

            Transform canvas = Ui("Canvas", camera.transform, true, typeof(Canvas)).transform;
            canvas.localPosition = new Vector3(0f, 0f, 10f);
            ((RectTransform)canvas).sizeDelta = new Vector2(5.6f, 10f);

            GameObject vignette = Ui("VignetteEffect", canvas);
            RectTransform[] parts = new RectTransform[4];
            for (int i = 0; i < 4; i++)
            {
                parts[i] = (RectTransform)Ui("Part" + i, vignette.transform, true, typeof(Image)).transform;
            }
            vignette.Add<VignetteEffect>(
                "canvas", canvas,
                "circle", Ui("Circle", vignette.transform, false, typeof(Image)).transform,
                "parts", parts,
                "percent", 1f);

            GameObject dizzy = Ui("DizzyEffect", canvas);
            GameObject dizzyContent = Ui("Content", dizzy.transform, false, typeof(Image));
            dizzyContent.AddComponent<Animator>();
            dizzy.Add<DizzyEffect>("content", dizzyContent, "weightCurve", Curve(0f, 0f, 1f, 1f));

            GameObject mud = Ui("MudEffect", canvas);
            GameObject mudContent = Ui("Content", mud.transform, false);
            Animator[] drops = new Animator[3];
            for (int i = 0; i < 3; i++)
            {
                drops[i] = Ui("Drop" + i, mudContent.transform, true, typeof(Image)).AddComponent<Animator>()
                    .AddState("Show", Clip("Show", 0.2f), "Show").AddState("Hide", Clip("Hide", 0.2f), "Hide");
            }
            mud.Add<MudEffect>("content", mudContent, "particles", drops);
            TutorialController();
            return canvas;
        }

        /// <summary>
        /// The scene's TutorialManagerController, whose destruction with the scene clears the Triggered flags.
        /// It comes after the tutorial blocks, which unhook from the manager as they are destroyed.
        /// </summary>
        public static void TutorialController()
        {
            Node("TutorialManagerController").AddComponent<TutorialManagerController>();
        }

        /// <summary>The character: its collider and kinematic body, flip animator, every CharacterBase part and its model.</summary>
        static Transform Character()
        {
            GameObject character = Node("Character");
            // On the spawn floor's middle platform, facing up the slope: right is up-right, forward up-left.
            character.transform.SetPositionAndRotation(Vector3.up * LevelPrefabs.StandHeight, Quaternion.Euler(0f, -45f, 0f));
            // Small enough that only the platform it stands on reaches it with its triggers.
            character.Add<BoxCollider>("size", Vector3.one * 0.4f);
            character.Add<Rigidbody>("isKinematic", true, "useGravity", false);
            character.AddComponent<Animator>()
                .AddState("Empty", Clip("Empty", 0f), null, true)
                .AddState("FlipBounce", Clip("FlipBounce", 0.2f));

            Transform modelRoot = Node("ModelRoot", character.transform).transform;
            GameObject model = Node("Model", modelRoot, true, typeof(MeshFilter), typeof(MeshRenderer));
            model.transform.localPosition = Vector3.down * 0.25f;
            model.AddComponent<CharacterModel>();

            LayerMask ground = 1 << LevelPrefabs.GroundLayer, solid = 1 << LevelPrefabs.SolidLayer;
            character.Add<Character>(
                "defaultFlipTime", 0.25f,
                "fastFlipTime", 0.1f,
                "modelRoot", modelRoot,
                "goldAppleTrailAnimator", Node("GoldAppleTrail", character.transform).AddComponent<Animator>());
            character.AddComponent<CharacterAudio>();
            character.Add<CharacterHealth>("deathShake", new CameraShakeSettings { duration = 0.5f, amplitude = 0.2f });
            character.Add<CharacterHoleInteraction>(
                "groundObstacleLayerMask", ground,
                "positionCurve", new CustomAnimationCurve { x = Curve(0f, 0f), y = Curve(0f, 0f, 1f, -1f), z = Curve(0f, 0f) },
                "scaleCurve", new CustomAnimationCurve { x = Curve(0f, 1f, 1f, 0f), y = Curve(0f, 1f, 1f, 0f), z = Curve(0f, 1f, 1f, 0f) },
                "fallAnimationTimeCurve", Curve(0f, 0f, 1f, 1f),
                "fallAnimationDuration", 0.5f);
            character.Add<CharacterTrapInteraction>(
                "groundObstacleLayerMask", ground,
                "tapsToUnstick", 4,
                "stickAnimationAngle", 15f,
                "stickAnimationTime", 0.15f,
                "stickAnimationFlipCurve", Curve(0f, 0f, 0.5f, 1f, 1f, 0f),
                "stickAnimationScaleCurve", Curve(0f, 1f, 0.5f, 0.9f, 1f, 1f));
            character.Add<CharacterDamagableInteraction>("solidObstacleLayerMask", solid, "collisionShake", new CameraShakeSettings());
            character.Add<CharacterMushroomInteraction>("dizzyParticle", Resources.Load<ParticleSystem>(LevelPrefabs.DizzyParticle), "invertFlips", 5);
            character.Add<CharacterRetractInteraction>(
                "positionCurve", Curve(0f, 0f, 0.5f, 0.5f, 1f, 0f),
                "rotationCurve", Curve(0f, 0f, 1f, 90f),
                "deathAnimationTimeCurve", Curve(0f, 0f, 1f, 1f),
                "deathAnimationDuration", 0.5f);
            return character.transform;
        }

        /// <summary>A tutorial hint: a picture with a line of text; its "Exit" clip hides it.</summary>
        static Transform Hint(string name, Transform parent, string text, bool active)
        {
            GameObject hint = Ui(name, parent, active, typeof(Image));
            Label("Text", hint.transform, text);
            AnimationClip exit = Clip("Exit", 0.3f);
            exit.keys.Add(new AnimationKey(0.3f, "", "active", false));
            hint.AddComponent<Animator>().AddState("Enter", Clip("Enter", 0.3f), "Enter", true).AddState("Exit", exit, "Exit");
            return hint.transform;
        }

        /// <summary>A curve through (time, value) pairs, flat at each key.</summary>
        static AnimationCurve Curve(params float[] keys)
        {
            Keyframe[] frames = new Keyframe[keys.Length / 2];
            for (int i = 0; i < frames.Length; i++)
            {
                frames[i] = new Keyframe(keys[2 * i], keys[2 * i + 1]);
            }
            return new AnimationCurve(frames);
        }
    }
}
