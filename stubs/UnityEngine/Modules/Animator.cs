// Stand-in for UnityEngine.Animator: host-registered states play their clips in simulated time (events, active/enabled keys, state behaviours).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        [Serializable]
        internal class State
        {
            public string name;
            public string trigger;
            public AnimationClip clip;
            public bool isDefault;
            public List<string> behaviours = new List<string>();   // assembly-qualified type names
            [NonSerialized] internal StateMachineBehaviour[] instances;   // per animator, made on first use
        }

        static readonly List<Animator> playing = new List<Animator>();   // enabled animators

        [SerializeField] List<State> m_States = new List<State>();
        [SerializeField] AnimatorUpdateMode m_UpdateMode;
        [NonSerialized] readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();
        [NonSerialized] State m_Current;
        [NonSerialized] float m_Time;
        [NonSerialized] bool m_FromStart;   // events exactly at the entry time (0) still fire
        [NonSerialized] int m_Entries;      // bumped on every state change, so an event's effects can stop a pass

        public float speed { get; set; } = 1f;
        public AnimatorUpdateMode updateMode { get => m_UpdateMode; set => m_UpdateMode = value; }

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get
            {
                // Builds a new controller on every read, with each distinct clip once; Unity's
                // getter returns the assigned controller itself.
                List<AnimationClip> clips = new List<AnimationClip>();
                foreach (State s in m_States) if (s.clip != null && !clips.Contains(s.clip)) clips.Add(s.clip);
                return new RuntimeAnimatorController { animationClips = clips.ToArray() };
            }
        }

        // Stand-in: the host's controller setup. The trigger (or a bool turning true) with that name starts the state.
        public Animator AddState(string state, AnimationClip clip, string trigger = null, bool isDefault = false, params Type[] behaviours)
        {
            State s = new State { name = state, clip = clip, trigger = trigger, isDefault = isDefault };
            foreach (Type t in behaviours) s.behaviours.Add(t.AssemblyQualifiedName);
            m_States.Add(s);
            return this;
        }

        public static int StringToHash(string name)
        {
            uint hash = 2166136261;   // FNV-1a: the same in every run
            foreach (char c in name) hash = (hash ^ c) * 16777619;
            return (int)hash;
        }

        /// <summary>
        /// Unity takes a trigger's transition on a later update; here a state with this trigger is
        /// entered at once, and with none the name is stored as a true bool.
        /// </summary>
        public void SetTrigger(string name)
        {
            if (!Fire(name)) m_Bools[name] = true;
        }

        public void SetBool(string name, bool value)
        {
            bool was = GetBool(name);
            m_Bools[name] = value;
            if (value && !was) Fire(name);
        }

        public bool GetBool(string name) => m_Bools.TryGetValue(name, out bool value) && value;

        // A layer's pose is the host's state named "Layer<n>": its keys hold while the layer weighs in, and are undone below half.
        public void SetLayerWeight(int layerIndex, float weight)
        {
            State pose = m_States.Find(s => s.name == "Layer" + layerIndex);
            if (pose?.clip == null) return;
            foreach (AnimationKey k in pose.clip.keys) Apply(weight >= 0.5f ? k : new AnimationKey(k.time, k.path, k.property, !k.value));
        }

        public void Play(string stateName) => Play(stateName, -1, 0f);

        /// <summary>
        /// layer is ignored here, unlike Unity.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) => Go(m_States.Find(s => s.name == stateName), normalizedTime);

        public void Play(int stateNameHash) => Go(m_States.Find(s => StringToHash(s.name) == stateNameHash), 0f);

        public void Update(float deltaTime) => Advance(deltaTime);

        public T[] GetBehaviours<T>() where T : StateMachineBehaviour
        {
            List<T> found = new List<T>();
            foreach (State s in m_States) foreach (StateMachineBehaviour b in Behaviours(s)) if (b is T t) found.Add(t);
            return found.ToArray();
        }

        void OnEnable()
        {
            playing.Add(this);
            Go(m_States.Find(s => s.isDefault), 0f);
        }

        void OnDisable()
        {
            playing.Remove(this);
            m_Current = null;
            m_Entries++;
        }

        // UnscaledTime animators go on while Time.timeScale is 0.
        internal static void Tick(float deltaTime)
        {
            foreach (Animator a in playing.ToArray()) if (a.enabledCalled) a.Advance(a.updateMode == AnimatorUpdateMode.UnscaledTime ? Simulation.Engine.FrameTime : deltaTime);
        }

        internal static void Clear() => playing.Clear();

        bool Fire(string name)
        {
            State s = m_States.Find(x => x.trigger == name);
            Go(s, 0f);
            return s != null;
        }

        StateMachineBehaviour[] Behaviours(State s)
        {
            return s.instances ??= s.behaviours.ConvertAll(n => (StateMachineBehaviour)ScriptableObject.CreateInstance(Type.GetType(n, true))).ToArray();
        }

        // Enters the state (only while the animator runs) and samples its keys up to the start time.
        void Go(State s, float normalizedTime)
        {
            // The switch, with the old state's OnStateExit, happens during this call; Unity
            // applies Play at the next animator update.
            if (s == null || !enabledCalled) return;
            State old = m_Current;
            m_Current = s;
            m_Time = normalizedTime * Length(s);
            m_FromStart = m_Time <= 0f;
            int entry = ++m_Entries;
            if (old != null && old != s) Exit(old);
            if (s.clip != null && m_Entries == entry) Pass(s.clip, float.NegativeInfinity, m_Time, true, entry, false);
        }

        void Exit(State s)
        {
            // Behaviours get an empty AnimatorStateInfo and layer 0.
            foreach (StateMachineBehaviour b in Behaviours(s)) b.OnStateExit(this, default, 0);
        }

        static float Length(State s) => s.clip != null ? s.clip.length : 0f;

        // Moves the current state on by deltaTime * speed; looping clips wrap, others end and leave the animator idle.
        void Advance(float deltaTime)
        {
            State s = m_Current;
            if (s == null) return;
            float length = Length(s), step = deltaTime * speed;
            bool loop = s.clip != null && s.clip.loop && length > 0f;
            // A negative speed leaves the state where it is; Unity plays it backwards.
            if (float.IsNaN(step) || step < 0f) return;
            if (float.IsInfinity(step)) step = loop ? 0f : length;
            float from = m_Time, to = from + step;
            int entry = m_Entries;
            bool fromStart = m_FromStart;
            m_FromStart = false;
            while (true)
            {
                if (s.clip != null && !Pass(s.clip, from, loop ? Math.Min(to, length) : to, fromStart, entry, true)) return;
                if (loop && to >= length)
                {
                    to -= length;
                    from = 0f;
                    fromStart = true;
                    continue;
                }
                m_Time = loop ? to : Math.Min(to, length);
                // A clip that does not loop ends its state here; Unity keeps the state on its last
                // frame until a transition leaves it.
                if (!loop && to >= length)
                {
                    m_Current = null;
                    m_Entries++;
                    Exit(s);
                }
                return;
            }
        }

        // Applies the keys (and sends the events) timed in (from, to], or [from, to]; false once one of them changed the state.
        bool Pass(AnimationClip clip, float from, float to, bool fromStart, int entry, bool events)
        {
            List<(float time, object item)> due = new List<(float, object)>();
            foreach (AnimationKey k in clip.keys) if (In(k.time)) due.Add((k.time, k));
            if (events) foreach (AnimationEvent e in clip.events) if (In(e.time)) due.Add((e.time, e));
            due.Sort((a, b) => a.time.CompareTo(b.time));
            foreach ((float _, object item) in due)
            {
                if (item is AnimationKey key) Apply(key);
                else gameObject.SendMessage(((AnimationEvent)item).functionName);
                if (m_Entries != entry || !enabledCalled) return false;
            }
            return true;

            bool In(float t) => (fromStart ? t >= from : t > from) && t <= to;
        }

        void Apply(AnimationKey key)
        {
            Transform target = string.IsNullOrEmpty(key.path) ? transform : transform.Find(key.path);
            if (target == null) return;
            if (key.property == "active") target.gameObject.SetActive(key.value);
            else if (key.property == "enabled")
            {
                // Every Collider and Renderer on the target switches together; a Unity curve on
                // enabled drives one component type.
                foreach (Component c in target.gameObject.components.ToArray())
                {
                    if (c is Collider collider) collider.enabled = key.value;
                    else if (c is Renderer renderer) renderer.enabled = key.value;
                }
            }
        }
    }

    public enum AnimatorUpdateMode { Normal, UnscaledTime }

    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; internal set; }
    }

    // Stand-in for an animation clip: its length, loop flag, animation events and active/enabled keys.
    public class AnimationClip : Object
    {
        public float length;
        public bool loop;
        public List<AnimationEvent> events = new List<AnimationEvent>();
        public List<AnimationKey> keys = new List<AnimationKey>();

        public AnimationClip() { }

        public AnimationClip(string name, float length, bool loop = false)
        {
            this.name = name;
            this.length = length;
            this.loop = loop;
        }
    }

    [Serializable]
    public class AnimationEvent
    {
        public float time;
        public string functionName;

        public AnimationEvent() { }

        public AnimationEvent(float time, string functionName)
        {
            this.time = time;
            this.functionName = functionName;
        }
    }

    // Stand-in for a clip's curve on a GameObject's "active" or its colliders'/renderers' "enabled", at one time.
    [Serializable]
    public class AnimationKey
    {
        public float time;
        public string path = "";
        public string property;
        public bool value;

        public AnimationKey() { }

        public AnimationKey(float time, string path, string property, bool value)
        {
            this.time = time;
            this.path = path;
            this.property = property;
            this.value = value;
        }
    }

    /// <summary>
    /// Empty here; Unity's carries the state's hash, normalized time, length and more.
    /// </summary>
    public struct AnimatorStateInfo { }

    public abstract class StateMachineBehaviour : ScriptableObject
    {
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }
}
