/*
 * Small helpers to lay objects out as the Unity editor would: objects under a parent, components
 * with their inspector fields, UI labels and buttons, and animator clips with their events.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Simulation;

namespace Host
{
    public static class Build
    {
        public static GameObject Node(string name, Transform parent = null, bool active = true, params Type[] components)
        {
            GameObject node = new GameObject(name, components);
            node.transform.SetParent(parent, false);
            node.SetActive(active);
            return node;
        }

        public static GameObject Ui(string name, Transform parent, bool active = true, params Type[] components)
        {
            GameObject node = Node(name, parent, active, typeof(RectTransform));
            foreach (Type type in components)
            {
                node.AddComponent(type);
            }
            return node;
        }

        /// <summary>Sized to the screen: a UI node that covers what is drawn before it and takes the pointer.</summary>
        public static GameObject FullScreen(GameObject node)
        {
            ((RectTransform)node.transform).sizeDelta = new Vector2(Screen.width, Screen.height);
            return node;
        }

        /// <summary>Adds a component and sets its inspector fields, given as name, value pairs.</summary>
        public static T Add<T>(this GameObject target, params object[] fields) where T : Component
        {
            T component = target.AddComponent<T>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                component.Set((string)fields[i], fields[i + 1]);
            }
            return component;
        }

        public static TextMeshProUGUI Label(string name, Transform parent, string text = "", bool active = true)
        {
            TextMeshProUGUI label = Ui(name, parent, active).AddComponent<TextMeshProUGUI>();
            label.text = text;
            return label;
        }

        public static Button Button(string name, Transform parent, bool active = true)
        {
            return Ui(name, parent, active, typeof(Image)).AddComponent<Button>();
        }

        /// <summary>A clip whose events are (time, method) pairs, sent to the animator's object.</summary>
        public static AnimationClip Clip(string name, float length, params object[] events)
        {
            AnimationClip clip = new AnimationClip(name, length);
            for (int i = 0; i < events.Length; i += 2)
            {
                clip.events.Add(new AnimationEvent(Convert.ToSingle(events[i]), (string)events[i + 1]));
            }
            return clip;
        }
    }
}
