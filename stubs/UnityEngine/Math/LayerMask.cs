// Stand-in for UnityEngine.LayerMask: a serialized bit mask of layers, convertible to and from int.
using System;

namespace UnityEngine
{
    [Serializable]
    public struct LayerMask
    {
        [SerializeField] private int m_Mask;

        public int value { get => m_Mask; set => m_Mask = value; }

        public static implicit operator int(LayerMask mask) => mask.m_Mask;

        public static implicit operator LayerMask(int mask)
        {
            LayerMask m;
            m.m_Mask = mask;
            return m;
        }
    }
}
