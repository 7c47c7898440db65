// Stand-in for UnityEngine.GameObject: components, activation (Awake/OnEnable/OnDisable), tags, lookups.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal SceneData sceneData;   // null: an asset (prefab)
        [NonSerialized] internal bool active = true;
        [NonSerialized] internal bool dying;

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public Scene scene => new Scene(sceneData);
        /// <summary>
        /// Any string is accepted as a tag in this stub, unlike Unity, where setting a tag that is
        /// not defined in the project throws an exception.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool activeSelf => active;
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, Type.EmptyTypes) { }

        public GameObject(string name, params Type[] components) : this(name, Array.IndexOf(components, typeof(RectTransform)) >= 0)
        {
            Engine.Place(this);
            foreach (Type t in components) if (!typeof(Transform).IsAssignableFrom(t)) AddComponent(t);
        }

        // Not yet in any scene (Instantiate places the finished copy).
        internal GameObject(string name, bool rect)
        {
            this.name = name;
            transform = rect ? new RectTransform() : new Transform();
            transform.go = this;
            components.Add(transform);
        }

        // True when the object is in a scene that is not being built: messages may run.
        internal bool Live => sceneData != null && !sceneData.building && !destroyed;

        internal void MoveToScene(SceneData target)
        {
            if (transform.parent == null)
            {
                sceneData?.roots.Remove(this);
                target?.roots.Add(this);
            }
            foreach (GameObject go in Subtree(true)) go.sceneData = target;
        }

        // Depth-first: this object, then its descendants in sibling order.
        internal IEnumerable<GameObject> Subtree(bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) yield break;
            yield return this;
            foreach (Transform child in transform.children.ToArray())
                foreach (GameObject go in child.gameObject.Subtree(includeInactive)) yield return go;
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            Engine.Sync(this);
        }

        public bool CompareTag(string tag) => this.tag == tag;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
                return type.IsInstanceOfType(transform) ? transform : throw new ArgumentException("Create the object with typeof(RectTransform) instead");
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            Serial.FillNulls(c);
            components.Add(c);
            if (Live) Engine.Sync(this, c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default;
        }

        public T[] GetComponents<T>() => components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();

        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            foreach (GameObject go in Subtree(includeInactive))
                foreach (Component c in go.components) if (c is T t) return t;
            return default;
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Subtree(includeInactive))
                foreach (Component c in go.components) if (c is T t) found.Add(t);
            return found.ToArray();
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
                foreach (Component c in t.gameObject.components) if (c is T found) return found;
            return default;
        }

        // Calls the named method (by name along the class chain) on every MonoBehaviour of this object.
        public void SendMessage(string methodName, object value = null)
        {
            // An object with no component having the method is silently ignored here, whereas
            // Unity's default SendMessage option requires a receiver and logs an error when none
            // is found.
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && Alive(c)) Messages.Send(c, methodName, value == null ? Array.Empty<object>() : new[] { value });
        }
    }
}
