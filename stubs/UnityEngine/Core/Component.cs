// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the object-bound scripts and coroutines.
using System;
using System.Collections;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject go;
        [NonSerialized] internal bool awoken, started, enabledCalled;

        public GameObject gameObject => go;
        public Transform transform => go.transform;
        public string tag { get => go.tag; set => go.tag = value; }
        public override string name { get => go?.name; set => go.name = value; }

        /// <summary>
        /// Only compares strings here; Unity reports an error when the tag is not defined in the
        /// project.
        /// </summary>
        public bool CompareTag(string tag) => go.tag == tag;
        public T GetComponent<T>() => go.GetComponent<T>();
        public Component GetComponent(Type type) => go.GetComponent(type);
        public T GetComponentInChildren<T>(bool includeInactive = false) => go.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => go.GetComponentInParent<T>();

        // Enabled for messages: a Behaviour's own flag; other components are always on.
        internal virtual bool On => true;
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool enabledSelf = true;

        public bool enabled
        {
            get => enabledSelf;
            set
            {
                if (enabledSelf == value) return;
                enabledSelf = value;
                if (go != null && go.Live) Engine.Sync(go, this);
            }
        }

        public bool isActiveAndEnabled => enabledSelf && go != null && go.activeInHierarchy;
        internal override bool On => enabledSelf;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine's first step at once; stopped when the object is deactivated or destroyed.
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (!gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return new Coroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine) => routine?.Stop();

        public void StopCoroutine(IEnumerator routine) => Coroutine.StopAll(this, routine);

        public void StopAllCoroutines() => Coroutine.StopAll(this);
    }
}
