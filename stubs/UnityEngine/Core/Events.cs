// Stand-in for UnityEngine.Events: runtime listeners plus inspector-style persistent listeners (target + method name).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        // Persistent listeners: copied by Instantiate (targets remapped); runtime listeners are not.
        internal List<KeyValuePair<Object, string>> persistent = new List<KeyValuePair<Object, string>>();
        internal List<Delegate> runtime = new List<Delegate>();

        /// <summary>
        /// Unity's UnityEventBase has no public method like this, since persistent listeners there
        /// come only from serialized inspector data or editor-only tools; here any target and
        /// method name can be added at runtime.
        /// </summary>
        public void AddPersistentListener(Object target, string method) => persistent.Add(new KeyValuePair<Object, string>(target, method));
        public void RemoveAllListeners() => runtime.Clear();

        protected void AddCall(Delegate d) => runtime.Add(d);
        protected void RemoveCall(Delegate d) => runtime.Remove(d);

        // As in Unity, a runtime listener whose target object has been destroyed is skipped.
        protected static bool Allowed(Delegate d) => !(d.Target is Object o) || o != null;

        // Persistent listeners are called first, by method name along the target's class chain.
        protected void CallPersistent(params object[] args)
        {
            foreach (KeyValuePair<Object, string> p in persistent.ToArray())
            {
                if (p.Key == null) continue;
                MethodInfo m = Messages.Find(p.Key.GetType(), p.Value, args.Length) ?? Messages.Find(p.Key.GetType(), p.Value, 0);
                if (m == null) { Debug.LogWarning("UnityEvent: no method " + p.Value + " on " + p.Key.GetType().Name); continue; }
                try { m.Invoke(p.Key, m.GetParameters().Length == 0 ? null : args); }
                catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            }
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => AddCall(call);
        public void RemoveListener(UnityAction call) => RemoveCall(call);
        public void Invoke()
        {
            if (persistent.Count > 0) CallPersistent();
            foreach (UnityAction a in runtime.ToArray()) if (Allowed(a)) a();
        }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => AddCall(call);
        public void RemoveListener(UnityAction<T0> call) => RemoveCall(call);
        public void Invoke(T0 arg0)
        {
            if (persistent.Count > 0) CallPersistent(arg0);
            foreach (UnityAction<T0> a in runtime.ToArray()) if (Allowed(a)) a(arg0);
        }
    }

    [Serializable]
    public class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) => AddCall(call);
        public void RemoveListener(UnityAction<T0, T1> call) => RemoveCall(call);
        public void Invoke(T0 arg0, T1 arg1)
        {
            if (persistent.Count > 0) CallPersistent(arg0, arg1);
            foreach (UnityAction<T0, T1> a in runtime.ToArray()) if (Allowed(a)) a(arg0, arg1);
        }
    }
}
