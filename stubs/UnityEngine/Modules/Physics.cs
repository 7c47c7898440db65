// Stand-in for UnityEngine physics: colliders as shapes in their transform's space, nearest-hit raycasts, trigger-enter contacts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        [SerializeField] bool m_Enabled = true;
        public bool isTrigger;

        public bool enabled { get => m_Enabled; set => m_Enabled = value; }
        public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();
        public Bounds bounds => Physics.ToWorld(transform, LocalBox);

        internal virtual Bounds LocalBox => new Bounds(Vector3.zero, Vector3.zero);

        // Ray (local space, any length of direction) against the shape: entry parameter and local normal; none from inside.
        internal virtual bool LocalHit(Vector3 origin, Vector3 direction, out float t, out Vector3 normal)
        {
            Bounds box = LocalBox;
            float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
            float[] min = { box.min.x, box.min.y, box.min.z }, max = { box.max.x, box.max.y, box.max.z };
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            normal = Vector3.zero;
            t = 0f;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-12f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i], side = -1f;
                if (t1 > t2)
                {
                    (t1, t2) = (t2, t1);
                    side = 1f;
                }
                if (t1 > near)
                {
                    near = t1;
                    normal = new Vector3(i == 0 ? side : 0f, i == 1 ? side : 0f, i == 2 ? side : 0f);
                }
                far = Math.Min(far, t2);
            }
            t = near;
            return near <= far && near >= 0f;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        internal override Bounds LocalBox => new Bounds(center, size);
    }

    // Ray hits and triggers use the capsule's bounding box.
    public class CapsuleCollider : Collider
    {
        public Vector3 center;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;   // 0 x, 1 y, 2 z

        internal override Bounds LocalBox
        {
            get
            {
                float w = 2f * radius, h = Math.Max(height, w);
                return new Bounds(center, new Vector3(direction == 0 ? h : w, direction == 1 ? h : w, direction == 2 ? h : w));
            }
        }
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// Nothing in this stub reads isKinematic or useGravity, and no body is moved by gravity or
        /// forces, unlike Unity, where a non-kinematic rigidbody using gravity falls each fixed
        /// step.
        /// </summary>
        public bool isKinematic;
        public bool useGravity = true;
    }

    /// <summary>
    /// This RaycastHit carries only collider, point, normal, distance and transform; Unity's also
    /// has rigidbody, barycentric and texture-coordinate fields.
    /// </summary>
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public Vector3 normal { get; internal set; }
        public float distance { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);   // all but Ignore Raycast

        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>
        /// Both overloads require maxDistance, unlike Unity, where it is optional and defaults to
        /// infinity.
        /// </summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask = DefaultRaycastLayers)
            => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);

        // Nearest hit among enabled colliders on active scene objects (triggers included).
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            bool found = false;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                Transform t = c.transform;
                Vector3 local = t.InverseTransformPoint(origin);
                if (c.LocalHit(local, t.InverseTransformPoint(origin + dir) - local, out float d, out Vector3 n) && d <= maxDistance)
                {
                    maxDistance = d;
                    found = true;
                    hitInfo = new RaycastHit { collider = c, distance = d, point = origin + dir * d, normal = (t.rotation * n).normalized };
                }
            }
            return found;
        }

        internal static Bounds ToWorld(Transform t, Bounds local)
        {
            Vector3 min = Vector3.one * float.PositiveInfinity, max = Vector3.one * float.NegativeInfinity;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = t.TransformPoint(new Vector3((i & 1) == 0 ? local.min.x : local.max.x,
                    (i & 2) == 0 ? local.min.y : local.max.y, (i & 4) == 0 ? local.min.z : local.max.z));
                min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }

        // One fixed step: pairs with a rigidbody on one side and a trigger on one side whose shapes
        // begin to overlap get OnTriggerEnter on both sides.
        internal static void Step()
        {
            // Only OnTriggerEnter is sent in this stub; Unity also sends OnTriggerStay and
            // OnTriggerExit for triggers and collision messages for solid pairs, and it consults
            // the layer collision matrix, which is ignored here.
            List<Collider> all = new List<Collider>(Object.FindObjectsOfType<Collider>()).FindAll(c => c.enabled);
            Bounds[] box = all.ConvertAll(c => c.bounds).ToArray();
            Rigidbody[] body = all.ConvertAll(c => c.attachedRigidbody).ToArray();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
            for (int i = 0; i < all.Count; i++)
            {
                if (body[i] == null) continue;
                for (int j = 0; j < all.Count; j++)
                {
                    if (j == i || body[j] == body[i] || body[j] != null && j < i || !all[i].isTrigger && !all[j].isTrigger) continue;
                    if (!Overlap(box[i], box[j]) || !Overlap(all[i], all[j])) continue;
                    (Collider, Collider) pair = all[i].id < all[j].id ? (all[i], all[j]) : (all[j], all[i]);
                    if (now.Add(pair) && !touching.Contains(pair)) entered.Add(pair);
                }
            }
            touching = now;
            foreach ((Collider a, Collider b) in entered)
            {
                if (a && b && a.enabled && b.enabled) Enter(a, b);
                if (a && b && a.enabled && b.enabled) Enter(b, a);
            }
        }

        static bool Overlap(Bounds a, Bounds b)
            => a.min.x <= b.max.x && b.min.x <= a.max.x && a.min.y <= b.max.y && b.min.y <= a.max.y && a.min.z <= b.max.z && b.min.z <= a.max.z;

        // The shapes' oriented boxes (capsules and spheres by their boxes): no separating axis among the six
        // face normals and their nine cross products. Turned boxes' world bounds meet long before the boxes do.
        static bool Overlap(Collider a, Collider b)
        {
            Vector3[] p = Corners(a), q = Corners(b);
            Transform s = a.transform, t = b.transform;
            Vector3[] faces = { s.right, s.up, s.forward, t.right, t.up, t.forward };
            List<Vector3> axes = new List<Vector3>(faces);
            for (int i = 0; i < 3; i++) for (int j = 3; j < 6; j++) axes.Add(Vector3.Cross(faces[i], faces[j]));
            foreach (Vector3 axis in axes)
            {
                if (axis.sqrMagnitude < 1e-10f) continue;
                float pMin = float.PositiveInfinity, pMax = float.NegativeInfinity, qMin = pMin, qMax = pMax;
                foreach (Vector3 v in p) { float d = Vector3.Dot(v, axis); pMin = Math.Min(pMin, d); pMax = Math.Max(pMax, d); }
                foreach (Vector3 v in q) { float d = Vector3.Dot(v, axis); qMin = Math.Min(qMin, d); qMax = Math.Max(qMax, d); }
                if (pMax < qMin || qMax < pMin) return false;
            }
            return true;
        }

        static Vector3[] Corners(Collider c)
        {
            Bounds b = c.LocalBox;
            Vector3[] corners = new Vector3[8];
            for (int i = 0; i < 8; i++)
                corners[i] = c.transform.TransformPoint(new Vector3((i & 1) == 0 ? b.min.x : b.max.x, (i & 2) == 0 ? b.min.y : b.max.y, (i & 4) == 0 ? b.min.z : b.max.z));
            return corners;
        }

        // To every script on the collider's object and, if elsewhere, on its rigidbody's object.
        static void Enter(Collider self, Collider other)
        {
            Rigidbody body = self.attachedRigidbody;
            foreach (GameObject go in body != null && body.gameObject != self.gameObject ? new[] { self.gameObject, body.gameObject } : new[] { self.gameObject })
                foreach (Component c in go.components.ToArray())
                    if (c is MonoBehaviour && c) Messages.Send(c, "OnTriggerEnter", other);
        }

        internal static void Clear() => touching.Clear();
    }
}
