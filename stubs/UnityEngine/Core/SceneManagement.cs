// Stand-in for UnityEngine.SceneManagement: scenes registered by the host, loaded at the end of the frame.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.Simulation;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    /// <summary>
    /// Unlike Unity's Scene, this struct has no == operator, IsValid, isLoaded, path or
    /// GetRootGameObjects.
    /// </summary>
    public struct Scene
    {
        internal readonly SceneData data;

        internal Scene(SceneData data) { this.data = data; }

        public string name => data?.name;
        public int buildIndex => data?.buildIndex ?? -1;
    }

    /// <summary>
    /// Unity's sceneCount, SetActiveScene, UnloadSceneAsync and the string overloads of
    /// LoadSceneAsync are not offered by this stub.
    /// </summary>
    public static class SceneManager
    {
        static (int index, string name, System.Action build)? pending;
        static readonly List<(AsyncOperation op, (int index, string name, System.Action build) scene, LoadSceneMode mode)> loading
            = new List<(AsyncOperation, (int, string, System.Action), LoadSceneMode)>();

        /// <summary>
        /// Unity also raises sceneUnloaded and activeSceneChanged; here a Single load replaces the
        /// active scene with no event except this one.
        /// </summary>
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene(Engine.active);
        public static Scene GetSceneAt(int index) => new Scene(Engine.loaded[index]);

        public static void LoadScene(int sceneBuildIndex) => pending = Registered(s => s.index == sceneBuildIndex, "#" + sceneBuildIndex) ?? pending;
        public static void LoadScene(string sceneName) => pending = Registered(s => s.name == sceneName, sceneName) ?? pending;

        // Progress reaches 0.9 at the end of this frame; activation (once allowed) happens at a later frame's end.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode)
        {
            var scene = Registered(s => s.index == sceneBuildIndex, "#" + sceneBuildIndex);
            if (scene == null) return null;
            AsyncOperation op = new AsyncOperation();
            loading.Add((op, scene.Value, mode));
            return op;
        }

        public static void MergeScenes(Scene sourceScene, Scene destinationScene)
        {
            foreach (GameObject root in sourceScene.data.roots.ToArray()) root.MoveToScene(destinationScene.data);
            Engine.loaded.Remove(sourceScene.data);
            if (Engine.active == sourceScene.data) Engine.active = destinationScene.data;
        }

        static (int index, string name, System.Action build)? Registered(System.Predicate<(int index, string name, System.Action build)> match, string what)
        {
            int i = Scenes.all.FindIndex(match);
            if (i >= 0) return Scenes.all[i];
            Debug.LogError("Scene '" + what + "' couldn't be loaded because it has not been added to the build settings");
            return null;
        }

        internal static void Reset()
        {
            pending = null;
            loading.Clear();
            sceneLoaded = null;
        }

        // Loads asked for while these loads run (e.g. from Awake) wait for the next frame's end.
        internal static void ApplyPending()
        {
            var next = pending;
            pending = null;
            foreach (var l in loading.ToArray())
            {
                if (l.op.progress < 0.9f) l.op.progress = 0.9f;
                else if (l.op.allowSceneActivation)
                {
                    loading.Remove(l);
                    Load(l.scene, l.mode);
                    l.op.progress = 1f;
                    l.op.isDone = true;
                }
            }
            if (next != null) Load(next.Value, LoadSceneMode.Single);
        }

        // Single mode unloads every scene but DontDestroyOnLoad. The builder's objects get Awake/OnEnable
        // after it returns, then sceneLoaded is raised.
        static void Load((int index, string name, System.Action build) entry, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (SceneData old in Engine.loaded.ToArray())
                    foreach (GameObject root in old.roots.ToArray()) Engine.DestroyNow(root);
                Engine.loaded.Clear();
                Time.levelLoadTime = Time.now;
            }
            SceneData scene = new SceneData(entry.name, entry.index) { building = true };
            Engine.loaded.Add(scene);
            if (mode == LoadSceneMode.Single) Engine.active = scene;
            SceneData outer = Engine.building;
            Engine.building = scene;
            try { entry.build?.Invoke(); }
            finally
            {
                Engine.building = outer;
                scene.building = false;
            }
            EngineLog.Write("scene", "loaded " + entry.name);
            foreach (GameObject root in scene.roots.ToArray()) if (root != null) Engine.Sync(root);
            sceneLoaded?.Invoke(new Scene(scene), mode);
        }
    }
}
