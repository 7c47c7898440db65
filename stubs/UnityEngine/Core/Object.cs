// Stand-in for UnityEngine.Object: fake null once destroyed, names, and the Instantiate/Destroy/Find statics.
using System;
using System.Collections.Generic;
using UnityEngine.Simulation;

namespace UnityEngine
{
    /// <summary>
    /// Only two of Unity's HideFlags values exist in this stub, so other flag names from Unity will
    /// not compile against it.
    /// </summary>
    public enum HideFlags { None = 0, DontSaveInBuild = 16 }

    public class Object
    {
        static int lastId;
        [NonSerialized] internal readonly int id = ++lastId;
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";

        public virtual string name { get => objectName; set => objectName = value; }
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => id;
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal static bool Alive(Object o) => (object)o != null && !o.destroyed;

        public static bool operator ==(Object a, Object b) => Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true;
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object other) => other is Object o ? this == o : other == null && !Alive(this);
        public override int GetHashCode() => id;

        public static T Instantiate<T>(T original) where T : Object => (T)Cloner.Instantiate(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Cloner.Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool instantiateInWorldSpace) where T : Object
            => (T)Cloner.Instantiate(original, parent, instantiateInWorldSpace);

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T clone = (T)Cloner.Instantiate(original, null, false, true, position, rotation);
            return clone;
        }

        // Destroy is deferred to the end of the frame; DestroyImmediate runs OnDisable/OnDestroy at once.
        public static void Destroy(Object obj)
        {
            if (Alive(obj) && !Engine.pendingDestroy.Contains(obj)) Engine.pendingDestroy.Add(obj);
        }

        public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);
        /// <summary>
        /// The allowDestroyingAssets argument is ignored here; Unity refuses to destroy an asset
        /// unless it is true, logging an error instead.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) => Engine.DestroyNow(obj);

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (!Alive(go) || go.sceneData == null) return;
            go = go.transform.root.gameObject;
            go.MoveToScene(Engine.DontDestroyScene);
            Engine.Sync(go);
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));

        public static Object FindObjectOfType(Type type)
        {
            foreach (Component c in Engine.FindComponents(type)) return c;
            return null;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (Component c in Engine.FindComponents(typeof(T))) found.Add((T)(Object)c);
            return found.ToArray();
        }
    }
}
