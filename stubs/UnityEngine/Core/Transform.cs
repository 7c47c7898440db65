// Stand-in for UnityEngine.Transform and RectTransform: a 3D hierarchy with world pose through the parent chain.
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Simulation;

namespace UnityEngine
{
    public enum Space { World = 0, Self = 1 }

    public class Transform : Component, IEnumerable
    {
        [System.NonSerialized] internal readonly List<Transform> children = new List<Transform>();
        [System.NonSerialized] internal Transform parentT;
        [System.NonSerialized] internal Vector3 localPos;
        [System.NonSerialized] internal Quaternion localRot = Quaternion.identity;
        [System.NonSerialized] internal Vector3 localScl = Vector3.one;

        internal Transform() { }

        /// <summary>
        /// This stub makes parent read-only. In Unity the parent property can also be assigned,
        /// which reparents the transform.
        /// </summary>
        public Transform parent => parentT;
        public Transform root => parentT == null ? this : parentT.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Vector3 localPosition { get => localPos; set => localPos = value; }
        public Quaternion localRotation { get => localRot; set => localRot = value; }
        public Vector3 localScale { get => localScl; set => localScl = value; }
        public Vector3 localEulerAngles { get => localRot.eulerAngles; set => localRot = Quaternion.Euler(value); }

        public Vector3 position
        {
            get => parentT == null ? localPos : parentT.TransformPoint(localPos);
            set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
        }

        public Quaternion rotation
        {
            get => parentT == null ? localRot : parentT.rotation * localRot;
            set => localRot = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
        }

        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

        // Product of the scales along the chain (rotation skew ignored).
        public Vector3 lossyScale => parentT == null ? localScl : Vector3.Scale(parentT.lossyScale, localScl);

        public Vector3 forward => rotation * Vector3.forward;
        public Vector3 right => rotation * Vector3.right;
        public Vector3 up => rotation * Vector3.up;

        public Vector3 TransformPoint(Vector3 point)
        {
            for (Transform t = this; t != null; t = t.parentT) point = t.localRot * Vector3.Scale(t.localScl, point) + t.localPos;
            return point;
        }

        public Vector3 InverseTransformPoint(Vector3 point)
        {
            if (parentT != null) point = parentT.InverseTransformPoint(point);
            Vector3 p = Quaternion.Inverse(localRot) * (point - localPos);
            return new Vector3(Div(p.x, localScl.x), Div(p.y, localScl.y), Div(p.z, localScl.z));
        }

        static float Div(float a, float b) => b == 0f ? 0f : a / b;

        public void SetPositionAndRotation(Vector3 position, Quaternion rotation)
        {
            this.position = position;
            this.rotation = rotation;
        }

        public void Translate(Vector3 translation, Space relativeTo = Space.Self)
            => position += relativeTo == Space.World ? translation : rotation * translation;

        public void Rotate(Vector3 eulers, Space relativeTo = Space.Self)
        {
            Quaternion q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRot = localRot * q;
            else rotation = q * rotation;
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }

        public void SetParent(Transform parent) => SetParent(parent, true);

        // worldPositionStays keeps the world pose (scale approximately); otherwise the local pose is kept.
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == parentT) return;
            Vector3 pos = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool wasActive = go.activeInHierarchy;
            if (parentT != null) parentT.children.Remove(this);
            else go.sceneData?.roots.Remove(go);
            parentT = parent;
            if (parent != null)
            {
                parent.children.Add(this);
                if (parent.go.sceneData != go.sceneData) go.MoveToScene(parent.go.sceneData);
            }
            else go.sceneData?.roots.Add(go);
            if (worldPositionStays)
            {
                position = pos;
                rotation = rot;
                Vector3 ps = parent == null ? Vector3.one : parent.lossyScale;
                localScl = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            if (wasActive != go.activeInHierarchy && go.Live) Engine.Sync(go);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }

        List<Transform> Siblings => parentT != null ? parentT.children : null;

        public void SetSiblingIndex(int index)
        {
            List<Transform> list = Siblings;
            // This stub leaves a root transform's order unchanged. In Unity, SetSiblingIndex on a
            // root object reorders it among the scene's root objects.
            if (list == null) return;
            list.Remove(this);
            list.Insert(Mathf.Clamp(index, 0, list.Count), this);
        }

        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
    }

    // Anchors are taken at the parent's centre: anchoredPosition is localPosition's x and y.
    public sealed class RectTransform : Transform
    {
        [System.NonSerialized] internal Vector2 size;

        public Vector2 anchoredPosition
        {
            get => new Vector2(localPos.x, localPos.y);
            set => localPos = new Vector3(value.x, value.y, localPos.z);
        }

        public Vector2 sizeDelta { get => size; set => size = value; }

        // Bottom-left, top-left, top-right, bottom-right of a centred rect of sizeDelta, in world space.
        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            // This stub has no check on the array, so a null array or one with fewer than four
            // elements throws. Unity logs an error and returns instead.
            float x = size.x / 2f, y = size.y / 2f;
            fourCornersArray[0] = TransformPoint(new Vector3(-x, -y, 0f));
            fourCornersArray[1] = TransformPoint(new Vector3(-x, y, 0f));
            fourCornersArray[2] = TransformPoint(new Vector3(x, y, 0f));
            fourCornersArray[3] = TransformPoint(new Vector3(x, -y, 0f));
        }
    }
}
