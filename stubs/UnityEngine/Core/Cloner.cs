// Stand-in for Unity's Instantiate: deep copy of a GameObject tree (or a plain Object) by the serializer's rules.
using System;
using System.Collections.Generic;
using UnityEngine.Simulation;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool worldSpace, bool posed = false,
            Vector3 position = default, Quaternion rotation = default)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object copy = (Object)Serial.New(original.GetType());
                copy.name = original.name + "(Clone)";
                Serial.CopyFields(original, copy, map);
                return copy;
            }

            // Objects and components first (constructors run), then the serialized fields with references remapped.
            List<Component> sources = new List<Component>();
            GameObject clone = CloneTree(source, map, sources);
            clone.name = source.name + "(Clone)";
            foreach (Component c in sources) Serial.CopyFields(c, map[c], map);

            Transform t = clone.transform;
            SceneData scene = parent != null ? parent.gameObject.sceneData : Engine.prefabDepth > 0 ? null : Engine.building ?? Engine.active;
            if (parent != null)
            {
                t.parentT = parent;
                parent.children.Add(t);
            }
            else scene?.roots.Add(clone);
            foreach (GameObject go in clone.Subtree(true)) go.sceneData = scene;
            if (posed) t.SetPositionAndRotation(position, rotation);
            else if (parent == null || worldSpace) t.SetPositionAndRotation(source.transform.position, source.transform.rotation);
            if (clone.Live) Engine.Sync(clone);
            return map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<Component> sources)
        {
            GameObject go = new GameObject(source.name, source.transform is RectTransform)
            {
                tag = source.tag, layer = source.layer, active = source.active, hideFlags = source.hideFlags
            };
            Engine.objects.Add(go);
            map[source] = go;
            Transform from = source.transform, to = go.transform;
            map[from] = to;
            to.localPos = from.localPos;
            to.localRot = from.localRot;
            to.localScl = from.localScl;
            if (from is RectTransform rect) ((RectTransform)to).size = rect.size;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component copy = (Component)Serial.New(c.GetType());
                copy.go = go;
                if (c is Behaviour b) ((Behaviour)copy).enabledSelf = b.enabledSelf;
                go.components.Add(copy);
                map[c] = copy;
                sources.Add(c);
            }
            foreach (Transform child in from.children)
            {
                Transform childCopy = CloneTree(child.gameObject, map, sources).transform;
                childCopy.parentT = to;
                to.children.Add(childCopy);
            }
            return go;
        }
    }
}
