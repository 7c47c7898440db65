// Stand-in for UnityEngine.Bounds: an axis-aligned box given by centre and half-size.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Unity's Bounds also has extents, Contains, Encapsulate and Intersects; this stub has none of
    /// them.
    /// </summary>
    [Serializable]
    public struct Bounds
    {
        [SerializeField] private Vector3 m_Center;
        [SerializeField] private Vector3 m_Extent;

        public Bounds(Vector3 center, Vector3 size)
        {
            m_Center = center;
            m_Extent = size * 0.5f;
        }

        public Vector3 center { get => m_Center; set => m_Center = value; }
        public Vector3 size { get => m_Extent * 2f; set => m_Extent = value * 0.5f; }
        public Vector3 min => m_Center - m_Extent;
        public Vector3 max => m_Center + m_Extent;
    }
}
