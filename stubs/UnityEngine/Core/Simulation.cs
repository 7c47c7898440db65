// Stand-in for Unity's player loop, driven by the host: frames, object registry, scenes, prefabs, the log.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    internal sealed class SceneData
    {
        internal readonly string name;
        internal readonly int buildIndex;
        internal bool building;
        internal readonly List<GameObject> roots = new List<GameObject>();

        internal SceneData(string name, int buildIndex)
        {
            this.name = name;
            this.buildIndex = buildIndex;
        }
    }
}

namespace UnityEngine.Simulation
{
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        internal static readonly List<Action> FixedStepHooks = new List<Action>();
        internal static readonly List<Action<float>> AnimationHooks = new List<Action<float>>();
        internal static readonly List<Action> ResetHooks = new List<Action>();

        internal static readonly List<GameObject> objects = new List<GameObject>();     // creation order
        internal static readonly List<Component> live = new List<Component>();         // awoken, in Awake order
        internal static readonly List<Object> pendingDestroy = new List<Object>();
        internal static readonly List<SceneData> loaded = new List<SceneData>();
        internal static SceneData DontDestroyScene, active, building;
        internal static int prefabDepth;

        static Engine() => Clear();

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Ceiling(Math.Round(seconds / FrameTime, 3)); n > 0; n--) Frame();
        }

        public static void Frame()
        {
            Time.frameCount++;
            Time.now += Time.deltaTime;
            for (int i = 0; i < live.Count; i++)
            {
                Component c = live[i];
                if (!c.started && c.enabledCalled && !c.destroyed)
                {
                    c.started = true;
                    Messages.Send(c, "Start");
                }
            }
            int count = live.Count;
            // Unlike Unity, FixedUpdate runs exactly once per frame here whenever timeScale is
            // above zero. Unity runs it as many times as fixedDeltaTime fits into the scaled frame
            // time, so a timeScale of 2 would give two fixed steps per frame there.
            if (Time.timeScale > 0f)
            {
                Each(count, "FixedUpdate");
                foreach (Action hook in FixedStepHooks.ToArray()) hook();
                Coroutine.Resume(true, false);
            }
            Each(count, "Update");
            Coroutine.Resume(false, false);
            foreach (Action<float> hook in AnimationHooks.ToArray()) hook(Time.deltaTime);
            Coroutine.Resume(false, true);
            while (pendingDestroy.Count > 0)
            {
                Object o = pendingDestroy[0];
                pendingDestroy.RemoveAt(0);
                DestroyNow(o);
            }
            live.RemoveAll(c => c.destroyed);
            SceneManager.ApplyPending();
        }

        static void Each(int count, string message)
        {
            for (int i = 0; i < count; i++)
            {
                Component c = live[i];
                if (c.started && c.enabledCalled && !c.destroyed) Messages.Send(c, message);
            }
        }

        // Destroys everything and forgets all registrations, caches, time and the log.
        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.destroyed = true;
                foreach (Component c in go.components) c.destroyed = true;
            }
            Clear();
            Coroutine.Reset();
            SceneManager.Reset();
            Scenes.all.Clear();
            Prefabs.Clear();
            Resources.Reset();
            PlayerPrefs.Reload();
            Time.now = Time.levelLoadTime = 0;
            Time.frameCount = 0;
            Time.timeScale = 1f;
            EngineLog.Lines.Clear();
            foreach (Action hook in ResetHooks.ToArray()) hook();
        }

        static void Clear()
        {
            objects.Clear();
            live.Clear();
            pendingDestroy.Clear();
            loaded.Clear();
            DontDestroyScene = new SceneData("DontDestroyOnLoad", -1);
            active = new SceneData("", -1);
            loaded.Add(active);
            building = null;
            prefabDepth = 0;
        }

        internal static void LogException(Exception e) => EngineLog.Write("error", e.ToString());

        // A new root: an asset inside a prefab builder, else in the scene being built or the active scene.
        internal static void Place(GameObject go)
        {
            objects.Add(go);
            go.sceneData = prefabDepth > 0 ? null : building ?? active;
            go.sceneData?.roots.Add(go);
        }

        // Brings the components of root's tree (or just `only`) in line with their state: Awake on first
        // activation, OnEnable/OnDisable on changes, coroutines stopped on deactivation.
        internal static void Sync(GameObject root, Component only = null)
        {
            foreach (GameObject go in only != null ? new List<GameObject> { root } : new List<GameObject>(root.Subtree(true)))
            {
                bool act = go.Live && !go.dying && go.activeInHierarchy;
                foreach (Component c in only != null ? new[] { only } : go.components.ToArray())
                {
                    if (go.destroyed) break;
                    if (c.destroyed) continue;
                    if (act && !c.awoken)
                    {
                        c.awoken = true;
                        live.Add(c);
                        Messages.Send(c, "Awake");
                        if (c.destroyed || go.destroyed) continue;
                        act = go.Live && !go.dying && go.activeInHierarchy;
                    }
                    bool on = act && c.awoken && c.On;
                    if (on && !c.enabledCalled)
                    {
                        c.enabledCalled = true;
                        Messages.Send(c, "OnEnable");
                    }
                    else if (!on && c.enabledCalled)
                    {
                        c.enabledCalled = false;
                        Messages.Send(c, "OnDisable");
                    }
                    if (!act && c is MonoBehaviour mb) Coroutine.StopAll(mb);
                }
            }
        }

        internal static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            if (obj is GameObject root)
            {
                if (root.dying) return;
                List<GameObject> all = new List<GameObject>(root.Subtree(true));
                foreach (GameObject go in all) go.dying = true;
                foreach (GameObject go in all) foreach (Component c in go.components.ToArray()) Disable(c);
                foreach (GameObject go in all) foreach (Component c in go.components.ToArray()) if (c.awoken) Messages.Send(c, "OnDestroy");
                Transform parent = root.transform.parent;
                if (parent != null) parent.children.Remove(root.transform);
                else root.sceneData?.roots.Remove(root);
                foreach (GameObject go in all)
                {
                    go.destroyed = true;
                    foreach (Component c in go.components) c.destroyed = true;
                }
                objects.RemoveAll(o => o.destroyed);
            }
            else if (obj is Component comp)
            {
                if (comp is Transform) { Debug.LogError("Can't destroy Transform component of " + comp.name); return; }
                Disable(comp);
                if (comp.awoken) Messages.Send(comp, "OnDestroy");
                comp.go.components.Remove(comp);
                comp.destroyed = true;
            }
            else obj.destroyed = true;
        }

        static void Disable(Component c)
        {
            if (c.enabledCalled)
            {
                c.enabledCalled = false;
                Messages.Send(c, "OnDisable");
            }
            if (c is MonoBehaviour mb) Coroutine.StopAll(mb);
        }

        // Components of active objects in loaded scenes (incl. DontDestroyOnLoad), in creation order.
        internal static IEnumerable<Component> FindComponents(Type type)
        {
            foreach (GameObject go in objects.ToArray())
                if (go.sceneData != null && !go.dying && !go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (type.IsInstanceOfType(c) && !c.destroyed) yield return c;
        }
    }

    public static class EngineLog
    {
        public static readonly List<string> Lines = new List<string>();
        public static bool Echo = true;

        public static void Write(string kind, string text)
        {
            string line = "[" + kind + "] " + text;
            Lines.Add(line);
            if (Echo) Console.WriteLine(line);
        }
    }

    public static class Scenes
    {
        internal static readonly List<(int index, string name, Action build)> all = new List<(int, string, Action)>();

        public static void Register(int buildIndex, string name, Action build) => all.Add((buildIndex, name, build));
    }

    public static class Prefabs
    {
        static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
        static readonly Dictionary<string, GameObject> built = new Dictionary<string, GameObject>();

        public static void Register(string resourcesPath, Func<GameObject> build) => builders[resourcesPath] = build;

        internal static void Clear()
        {
            builders.Clear();
            built.Clear();
        }

        // Built once, on first use; everything made inside the builder is an asset.
        internal static GameObject Get(string path)
        {
            if (built.TryGetValue(path, out GameObject go) && go != null) return go;
            if (!builders.TryGetValue(path, out Func<GameObject> build)) return null;
            Engine.prefabDepth++;
            try { go = build(); }
            finally { Engine.prefabDepth--; }
            return built[path] = go;
        }
    }

    public static class Inspector
    {
        // Sets any field along the class chain (or an auto-property's backing field); values are converted
        // to the field's type (numbers, enums, sequences into lists and arrays).
        public static T Set<T>(this T target, string field, object value) where T : class
        {
            FieldInfo f = Field(target.GetType(), field);
            f.SetValue(target, Serial.Convert(value, f.FieldType));
            return target;
        }

        public static object Get(this object target, string field) => Field(target.GetType(), field).GetValue(target);

        static FieldInfo Field(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                FieldInfo f = t.GetField(name, all) ?? t.GetField("<" + name + ">k__BackingField", all);
                if (f != null) return f;
            }
            throw new MissingFieldException(type.Name, name);
        }
    }
}
