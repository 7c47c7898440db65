// Stand-in for UnityEngine.ParticleSystem: plays on activation for its duration, then runs its stop action.
using System;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public enum ParticleSystemStopAction { None = 0, Disable = 1, Destroy = 2, Callback = 3 }

    public class ParticleSystem : Component
    {
        // Host setup, as Unity's main module holds it.
        public float duration = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public ParticleSystemStopAction stopAction;
        [SerializeField] MinMaxCurve m_RateOverTime = 10f;
        [NonSerialized] float m_Time;
        [NonSerialized] bool m_Playing, m_Shown;

        public EmissionModule emission => new EmissionModule(this);
        public bool isPlaying => m_Playing;

        void OnEnable()
        {
            m_Playing = playOnAwake;
            m_Time = 0f;
            m_Shown = false;
        }

        void OnDisable() => m_Playing = false;

        // Logged on its first frame, so a pool's instantiate-then-hide shows nothing.
        void Update()
        {
            if (!m_Playing) return;
            if (!m_Shown) EngineLog.Write("particle", name);
            m_Shown = true;
            m_Time += Time.deltaTime;
            if (loop || m_Time < duration) return;
            m_Playing = false;
            // A Callback stop action sends no message in this stub, unlike Unity, which calls
            // OnParticleSystemStopped; the action fires once duration passes, with no particle
            // lifetimes counted after it.
            if (stopAction == ParticleSystemStopAction.Disable) gameObject.SetActive(false);
            else if (stopAction == ParticleSystemStopAction.Destroy) Destroy(gameObject);
        }

        public struct EmissionModule
        {
            readonly ParticleSystem system;

            internal EmissionModule(ParticleSystem system) { this.system = system; }

            public MinMaxCurve rateOverTime { get => system.m_RateOverTime; set => system.m_RateOverTime = value; }
        }

        [Serializable]
        public struct MinMaxCurve
        {
            public float constant;

            public MinMaxCurve(float constant) { this.constant = constant; }

            public static implicit operator MinMaxCurve(float constant) => new MinMaxCurve(constant);
        }
    }
}
