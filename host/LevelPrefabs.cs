/*
 * The level's prefabs: the platforms the mountains' data names (a standable base plus what stands on it),
 * the pieces the level scripts instantiate (coins, jigsaw piece, tombstone, the transform lerper) and
 * the particles.
 * Geometry: a platform's pivot is the centre of its top face, a unit square turned with the platform. The
 * character (a unit cube) stands with its pivot StandHeight above it. Base colliders reach 0.05 above the
 * face, so the character's down rays (1.0 unmasked, 0.5 on the ground layer) reach them; mud lies just
 * below that top, so only the ground ray finds it. Solid pieces stand up to at least 0.5 above their face,
 * in the path of the forward ray (0.375 above the character's pivot, 1.0 towards the next floor). Pickups
 * are triggers on Ignore Raycast, centred at the character's height.
 */
using System;
using UnityEngine;
using UnityEngine.Simulation;
using static Host.Build;

namespace Host
{
    public static class LevelPrefabs
    {
        public const int IgnoreRaycastLayer = 2, GroundLayer = 8, SolidLayer = 9;
        public const float StandHeight = 0.5f;
        public const string CoinPrefab = "Prefabs/Coin", TombstonePrefab = "Prefabs/Tombstone", DizzyParticle = "Prefabs/Particles/Dizzy";
        const string ItemCoin = "Prefabs/Items/Coin", JigsawPiece = "Prefabs/Items/JigsawPiece";
        static readonly Vector2 HitPivot = new Vector2(0.45f, 0f);

        public static void Register()
        {
            foreach (string name in new[] { "ApplePickup", "CoinPickup", "JigsawPickup", "Punch", "Mud" })
            {
                Prefabs.Register("Prefabs/Particles/" + name, () => Particle(name, false));
            }
            Prefabs.Register(DizzyParticle, () => Particle("Dizzy", true));
            Prefabs.Register("Prefabs/TransformLerper", Lerper);
            // LevelManager.coinPrefab flies to the counter at once: no trigger, so it can't be collected again.
            Prefabs.Register(CoinPrefab, () => Spin(Pickup("Coin", "Coin", null, false)));
            Prefabs.Register(ItemCoin, () => Spin(Pickup("Coin", "Coin", null)));
            Prefabs.Register(JigsawPiece, () => Spin(Pickup("JigsawPiece", "Jigsaw", null)));
            Prefabs.Register(TombstonePrefab, () => AddTombstone(null));

            Platform("Empty", p => { });
            Platform("Edge", p => Obstacle("Blocker", p, Vector3.one).Add<SolidObstacle>("hitParticlePivot", HitPivot));
            Platform("Solid", p => Obstacle("Rock", p, Vector3.one * 0.8f).Add<SolidObstacle>("hitParticlePivot", HitPivot));
            Platform("Coin", p => Spin(Pickup("Coin", "Coin", p)));
            Platform("Flag", p => Pickup("Flag", "Flag", p));
            Platform("Apple", p => Spin(Pickup("Apple", "Apple", p)).Add<Apple>("normalTexture", Placeholder("Apple"), "goldTexture", Placeholder("GoldApple")));
            Platform("Box", p => Breakable<Box>(p, "Box", Resources.Load<GameObject>(ItemCoin), 3));
            Platform("CoinBox", p => Breakable<CoinBox>(p, "CoinBox", null, 3));
            Platform("JigsawBox", AddJigsawBox);
            Platform("PiggyBank", AddPiggyBank);
            Platform("Tombstone", p => AddTombstone(p));
            Platform("Mud", AddMud);
            Platform("Mushroom", AddMushroom);
            Prefabs.Register("Prefabs/Platforms/Hole", HolePlatform);
            Prefabs.Register("Prefabs/Platforms/Spikes", SpikesPlatform);
        }

        static void Platform(string name, Action<Transform> build)
        {
            Prefabs.Register("Prefabs/Platforms/" + name, () =>
            {
                GameObject platform = Base(Node(name));
                build(platform.transform);
                return platform;
            });
        }

        /// <summary>The standable part: LevelBasePlatform, art, and a box from 0.5 below the face to 0.05 above it.</summary>
        static GameObject Base(GameObject target)
        {
            target.AddComponent<LevelBasePlatform>();
            Art(target, "Platform");
            target.Add<BoxCollider>("center", new Vector3(0f, -0.225f, 0f), "size", new Vector3(1f, 0.55f, 1f));
            return target;
        }

        static void Art(GameObject target, string name)
        {
            target.AddComponent<MeshFilter>().sharedMesh = new Mesh { name = name };
            target.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = name };
        }

        static Texture2D Placeholder(string name) => new Texture2D(1, 1) { name = name };

        static AnimationClip Key(AnimationClip clip, float time, string path, string property, bool value)
        {
            clip.keys.Add(new AnimationKey(time, path, property, value));
            return clip;
        }

        /// <summary>Something the character runs into: a trigger (or none) on Ignore Raycast at the character's height.</summary>
        static GameObject Pickup(string name, string tag, Transform parent, bool trigger = true)
        {
            GameObject item = Node(name, parent);
            item.transform.localPosition = Vector3.up * StandHeight;
            item.tag = tag;
            item.layer = IgnoreRaycastLayer;
            Art(item, name);
            if (trigger)
            {
                item.Add<BoxCollider>("isTrigger", true, "size", Vector3.one * 0.5f);
            }
            return item;
        }

        /// <summary>The looping idle animation of coins, apples and the jigsaw piece (picking up stops it).</summary>
        static GameObject Spin(GameObject item)
        {
            item.AddComponent<Animator>().AddState("Idle", new AnimationClip("Idle", 1f, true), null, true);
            return item;
        }

        /// <summary>A piece on the solid layer, standing on the face, that bounces when hit.</summary>
        static GameObject Obstacle(string name, Transform parent, Vector3 size)
        {
            GameObject piece = Node(name, parent);
            piece.transform.localPosition = Vector3.up * (size.y / 2f);
            piece.layer = SolidLayer;
            Art(piece, name);
            piece.Add<BoxCollider>("size", size);
            piece.AddComponent<Animator>().AddState("HitBounce", Clip("HitBounce", 0.25f), "HitBounce");
            return piece;
        }

        static T Breakable<T>(Transform parent, string name, GameObject hiddenItem, int maxHits, float height = 0.8f) where T : Damagable
        {
            return Obstacle(name, parent, new Vector3(0.8f, height, 0.8f)).Add<T>(
                "hitParticlePivot", HitPivot,
                "hiddenItem", hiddenItem,
                "hiddenItemPosition", StandHeight,
                "maxHits", maxHits,
                "damageTextures", new[] { Placeholder(name + "Damage1"), Placeholder(name + "Damage2") });
        }

        static void AddJigsawBox(Transform platform)
        {
            JigsawBox box = Breakable<JigsawBox>(platform, "JigsawBox", Resources.Load<GameObject>(JigsawPiece), 5);
            GameObject canvas = Ui("Canvas", box.transform, true, typeof(Canvas));
            canvas.transform.localPosition = Vector3.up * 0.6f;
            Label("Counter", canvas.transform, "5");
        }

        static void AddPiggyBank(Transform platform)
        {
            GameObject piggy = Obstacle("PiggyBank", platform, Vector3.one * 0.7f);
            piggy.GetComponent<Animator>().AddState("TakeDamage", Clip("TakeDamage", 0.3f, 0.15f, "CreateCoin"), "TakeDamage");
            piggy.Add<PiggyBank>("originalTexture", Placeholder("PiggyBank"), "damageTexture", Placeholder("PiggyBankDamage"));
        }

        /// <summary>The tombstone: its pivot 0.25 above the face, as LevelManager.AppearTombstone places it.</summary>
        static GameObject AddTombstone(Transform parent)
        {
            Tombstone tombstone = Breakable<Tombstone>(parent, "Tombstone", null, 3, 0.5f);
            GameObject ghost = Node("Ghost", tombstone.transform, false);
            Art(ghost, "Ghost");
            tombstone.Set("ghost", ghost);
            tombstone.gameObject.AddComponent<TombstoneAnimatorEvents>();
            tombstone.GetComponent<Animator>()
                .AddState("Appear", Key(Clip("Appear", 0.5f, 0.5f, "AppearEnd"), 0f, "", "enabled", true))
                .AddState("Disappear", Key(Clip("Disappear", 0.5f, 0.5f, "DisappearEnd"), 0.5f, "", "enabled", false));
            return tombstone.gameObject;
        }

        /// <summary>Mud: its first BoxCollider (the one TrapObstacle turns off) is a ground-layer sheet below the base's top.</summary>
        static void AddMud(Transform platform)
        {
            GameObject mud = Node("Mud", platform);
            mud.layer = GroundLayer;
            Art(mud, "Mud");
            mud.Add<BoxCollider>("center", new Vector3(0f, -0.01f, 0f), "size", new Vector3(0.9f, 0.08f, 0.9f));
            mud.AddComponent<Animator>()
                .AddState("InteractStart", Clip("InteractStart", 0.25f), "InteractStart")
                .AddState("Interact", Clip("Interact", 0.25f), "Interact")
                .AddState("InteractEnd", Clip("InteractEnd", 0.25f), "InteractEnd");
            mud.AddComponent<TrapObstacle>();
        }

        static void AddMushroom(Transform platform)
        {
            GameObject mushroom = Pickup("Mushroom", "Mushroom", platform, false);
            mushroom.Add<CapsuleCollider>("isTrigger", true, "radius", 0.25f, "height", 0.5f);
            mushroom.AddComponent<Animator>().AddState("Squash", Clip("Squash", 0.3f, 0.3f, "OnSmashAnimationEnd"), "Squash");
            mushroom.AddComponent<Mushroom>();
        }

        /// <summary>The hole: its cover is the base, on the ground layer, and opens and closes on "Down"/"Up".</summary>
        static GameObject HolePlatform()
        {
            GameObject cover = Base(Node("Hole"));
            cover.layer = GroundLayer;
            cover.AddComponent<Animator>()
                .AddState("Down", Clip("Down", 0.3f, 0.3f, "OnCoverDownAnimationEnd"), "Down")
                .AddState("Up", Clip("Up", 0.3f, 0.3f, "OnCoverUpAnimationEnd"), "Up");
            cover.AddComponent<Hole>();
            return cover;
        }

        /// <summary>Spikes first on the root (LevelGenerator fills its settings); the clips show the Peaks trigger while up.</summary>
        static GameObject SpikesPlatform()
        {
            GameObject root = Node("Spikes");
            root.AddComponent<Spikes>();
            root.AddComponent<Animator>()
                .AddState("Appear", Key(Clip("Appear", 0.25f), 0.1f, "Peaks", "active", true))
                .AddState("Disappear", Key(Clip("Disappear", 0.25f), 0.15f, "Peaks", "active", false));
            Base(Node("Base", root.transform));
            Pickup("Peaks", "Peaks", root.transform).SetActive(false);
            return root;
        }

        /// <summary>A burst that hides itself when done (pooled by ParticleManager), or a loop shown and hidden by its owner.</summary>
        static GameObject Particle(string name, bool loop)
        {
            GameObject particle = Node(name);
            particle.Add<ParticleSystem>("duration", loop ? 1f : 0.5f, "loop", loop,
                "stopAction", loop ? ParticleSystemStopAction.None : ParticleSystemStopAction.Disable);
            return particle;
        }

        /// <summary>Flight settings for coins and the jigsaw piece: sideways arcs, their peak times, eased progress.</summary>
        static GameObject Lerper()
        {
            GameObject lerper = Node("TransformLerper");
            lerper.Add<TransformLerper>(
                "horizontalOffsets", new[] { 0.5f, 0.75f, 1f },
                "verticalOffsets", new[] { 0.3f, 0.5f, 0.7f },
                "verticalOffsetCurve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.5f, 1f), new Keyframe(1f, 0f)),
                "timeCurve", new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f)),
                "timeBetweenBottomAndTop", 1f);
            return lerper;
        }
    }
}
