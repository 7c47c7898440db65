// Stand-in for Cinemachine: the confiner and framing-transposer settings the game writes; they move nothing.
using UnityEngine;

namespace Cinemachine
{
    public class CinemachineConfiner : MonoBehaviour
    {
        public bool m_ConfineScreenEdges = true;
        public float m_Damping;
    }

    public class CinemachineFramingTransposer : MonoBehaviour
    {
        public float m_YDamping = 1f;
        public float m_ScreenY = 0.5f;
    }
}
