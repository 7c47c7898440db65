// Stand-in for Cinemachine: the confiner and framing-transposer settings the game writes, and a virtual camera that only follows.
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

    // Moves its object (the camera) along with Follow each frame, keeping the offset it starts with.
    public class CinemachineVirtualCamera : MonoBehaviour
    {
        public Transform Follow;
        [System.NonSerialized] Vector3 m_Last;

        void Start() => m_Last = Follow.position;

        void Update()
        {
            transform.position += Follow.position - m_Last;
            m_Last = Follow.position;
        }
    }
}
