// Stand-in for UnityEngine.AnimationCurve and Keyframe: cubic Hermite curve over sorted keys, clamped outside them.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct Keyframe
    {
        [SerializeField] private float m_Time;
        [SerializeField] private float m_Value;
        [SerializeField] private float m_InSlope;
        [SerializeField] private float m_OutSlope;

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            m_Time = time;
            m_Value = value;
            m_InSlope = inTangent;
            m_OutSlope = outTangent;
        }

        public float time { get => m_Time; set => m_Time = value; }
        public float value { get => m_Value; set => m_Value = value; }
        public float inTangent { get => m_InSlope; set => m_InSlope = value; }
        public float outTangent { get => m_OutSlope; set => m_OutSlope = value; }
    }

    [Serializable]
    public class AnimationCurve
    {
        [SerializeField] private Keyframe[] m_Curve = new Keyframe[0];

        public AnimationCurve() { }

        public AnimationCurve(params Keyframe[] keys)
        {
            this.keys = keys;
        }

        // A copy; setting stores a copy sorted by time.
        public Keyframe[] keys
        {
            get => m_Curve == null ? new Keyframe[0] : (Keyframe[])m_Curve.Clone();
            set
            {
                m_Curve = value == null ? new Keyframe[0] : (Keyframe[])value.Clone();
                Array.Sort(m_Curve, (a, b) => a.time.CompareTo(b.time));
            }
        }

        public int length => m_Curve == null ? 0 : m_Curve.Length;

        // Replaces key index by key, keeping the keys sorted; returns the key's new index.
        public int MoveKey(int index, Keyframe key)
        {
            Keyframe[] k = m_Curve;
            int to = 0;
            for (int i = 0; i < k.Length; i++)
            {
                if (i != index && k[i].time < key.time) to++;
            }
            if (to < index) Array.Copy(k, to, k, to + 1, index - to);
            else Array.Copy(k, index + 1, k, index, to - index);
            k[to] = key;
            return to;
        }

        // Between keys: Hermite with each key's tangents (slope per unit of time); an infinite
        // tangent holds the left key's value. Outside the keys: the first or last key's value.
        public float Evaluate(float time)
        {
            Keyframe[] k = m_Curve;
            int n = length;
            if (n == 0) return 0f;
            if (time <= k[0].time) return k[0].value;
            if (time >= k[n - 1].time) return k[n - 1].value;
            int i = 0;
            while (time >= k[i + 1].time) i++;
            Keyframe a = k[i], b = k[i + 1];
            float dt = b.time - a.time;
            float m0 = a.outTangent * dt, m1 = b.inTangent * dt;
            if (float.IsInfinity(m0) || float.IsInfinity(m1)) return a.value;
            float s = (time - a.time) / dt, s2 = s * s, s3 = s2 * s;
            return (2f * s3 - 3f * s2 + 1f) * a.value + (s3 - 2f * s2 + s) * m0 + (3f * s2 - 2f * s3) * b.value + (s3 - s2) * m1;
        }
    }
}
