/*
 * The player's side: each command line is what a player would do, turned into engine input
 * (frames, clicks, pointer holds, drags, keys, app pause), plus `show` to print what is on screen.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.Simulation;
using Object = UnityEngine.Object;

namespace Host
{
    public static partial class Commands
    {
        /// <summary>Runs one command line; false once the player quits.</summary>
        public static bool Run(string line)
        {
            // Anything after a '#' is dropped as a remark, then the rest is split on spaces with
            // empty entries removed, so "click  A/B   # note" gives ["click", "A/B"].
            string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // A blank line or a remark-only line does nothing and keeps the session going.
            if (words.Length == 0)
            {
                return true;
            }

            // As the event system does, an exception in the game's handlers is logged and play goes on.
            try
            {
                // A missing argument throws IndexOutOfRangeException and a malformed number throws
                // FormatException; both are caught below, logged, and the session goes on.
                switch (words[0])
                {
                    // The number goes to Engine.Run, the same call Hold uses to keep its pointer
                    // down for its seconds argument.
                    case "wait": Engine.Run(Number(words[1])); break;
                    case "click": Click(Find(words[1])); break;
                    case "hold": Hold(Find(words[1]), Number(words[2])); break;
                    // "drag Path 3 -2" gives one drag with delta (3, -2).
                    case "drag": Drag(Find(words[1]), new Vector2(Number(words[2]), Number(words[3]))); break;
                    // The whole word list is passed on: the key to press, then an optional key
                    // held with it.
                    case "key": Key(words); break;
                    case "pause": SendPause(true); break;
                    case "resume": SendPause(false); break;
                    case "show": Console.Write(Show()); break;
                    // quit returns false at once, without reaching the QuitRequested check below.
                    case "quit": return false;
                    default: EngineLog.Write("error", "unknown command: " + words[0]); break;
                }
            }
            catch (Exception e)
            {
                EngineLog.Write("error", e.ToString());
            }
            // Play also ends when the game itself asked to quit while this command ran.
            return !Application.QuitRequested;
        }

        private static float Number(string word)
        {
            // Invariant culture, so "0.5" parses the same whatever the machine's locale.
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        /// <summary>An active object by its path from a scene root, e.g. "LevelSelectorConfirmScreen/PlayButton".</summary>
        public static GameObject Find(string path)
        {
            // The path splits into at most two parts, the root's name and the rest, which
            // Transform.Find resolves under that root: "A/B/C" gives "A" and "B/C".
            string[] parts = path.Split('/', 2);
            // Several roots can share a name; the first whose object at the path is active in the
            // hierarchy is returned.
            foreach (Transform root in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null && t.name == parts[0]))
            {
                Transform found = parts.Length == 1 ? root : root.Find(parts[1]);
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            // Null is returned rather than thrown; Click, Hold and Drag then do nothing.
            EngineLog.Write("error", "no active object at " + path);
            return null;
        }

        /// <summary>
        /// A pointer reaches the object unless a CanvasGroup above it blocks raycasts or interaction, or a
        /// full-screen image drawn after it (an interaction blocker) takes the pointer first. Canvases draw
        /// in the order of their sortingOrder, then of the hierarchy.
        /// </summary>
        private static bool Reachable(GameObject target)
        {
            // Walks from the target itself up to its scene root; one CanvasGroup on the way that
            // is not interactable or does not block raycasts stops the pointer.
            for (Transform t = target.transform; t != null; t = t.parent)
            {
                CanvasGroup group = t.GetComponent<CanvasGroup>();
                if (group != null && (!group.interactable || !group.blocksRaycasts))
                {
                    return false;
                }
            }
            bool drawnAfter = false;
            // Every node of every scene, ordered by the sortingOrder of its nearest canvas (0
            // outside any canvas); OrderBy is stable, so nodes with equal order keep their
            // depth-first hierarchy order.
            foreach (Transform node in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)
                .SelectMany(root => root.GetComponentsInChildren<Transform>()).OrderBy(node => node.GetComponentInParent<Canvas>()?.sortingOrder ?? 0))
            {
                RectTransform rect = node as RectTransform;
                // Only a node later in that order counts, and only a RectTransform at least
                // screen-sized in both axes with an Image, which is what FullScreen builds.
                if (drawnAfter && rect != null && rect.sizeDelta.x >= Screen.width && rect.sizeDelta.y >= Screen.height && node.GetComponent<Image>() != null)
                {
                    return false;
                }
                // Set on reaching the target, so neither the target nor anything before it can
                // block it.
                drawnAfter |= node == target.transform;
            }
            return true;
        }

        private static void Click(GameObject target)
        {
            if (target == null || !Reachable(target))
            {
                return;
            }
            // A toggle wins over a button on the same object; a non-interactable control gets
            // nothing, but the frame below still runs.
            Toggle toggle = target.GetComponent<Toggle>();
            Button button = target.GetComponent<Button>();
            if (toggle != null && toggle.interactable)
            {
                toggle.isOn = !toggle.isOn;
            }
            else if (button != null && button.interactable)
            {
                button.onClick.Invoke();
            }
            Engine.Frame();
        }

        private static void Hold(GameObject target, float seconds)
        {
            if (target == null || !Reachable(target))
            {
                return;
            }
            // One event object serves both down and up, so handlers see the same pointer.
            PointerEventData pointer = new PointerEventData(EventSystem.current);
            foreach (IPointerDownHandler handler in target.GetComponents<IPointerDownHandler>())
            {
                handler.OnPointerDown(pointer);
            }
            // Engine time passes while the pointer is down, so handlers that measure a hold see
            // these seconds.
            Engine.Run(seconds);
            foreach (IPointerUpHandler handler in target.GetComponents<IPointerUpHandler>())
            {
                handler.OnPointerUp(pointer);
            }
            Engine.Frame();
        }

        private static void Drag(GameObject target, Vector2 delta)
        {
            if (target == null || !Reachable(target))
            {
                return;
            }
            // The whole delta arrives in a single OnDrag call.
            PointerEventData pointer = new PointerEventData(EventSystem.current) { delta = delta };
            foreach (IBeginDragHandler handler in target.GetComponents<IBeginDragHandler>())
            {
                handler.OnBeginDrag(pointer);
            }
            foreach (IDragHandler handler in target.GetComponents<IDragHandler>())
            {
                handler.OnDrag(pointer);
            }
            // A frame runs between the drag and its end, so per-frame code sees the dragged state
            // before OnEndDrag.
            Engine.Frame();
            foreach (IEndDragHandler handler in target.GetComponents<IEndDragHandler>())
            {
                handler.OnEndDrag(pointer);
            }
            Engine.Frame();
        }

        private static void Key(string[] words)
        {
            // "key Space LeftShift" holds LeftShift while Space is pressed; with no third word
            // KeyCode.None is held. An unknown key name makes Enum.Parse throw, which Run logs.
            KeyCode held = words.Length > 2 ? Enum.Parse<KeyCode>(words[2]) : KeyCode.None;
            Keys.Hold(held, true);
            Keys.Press(Enum.Parse<KeyCode>(words[1]));
            Engine.Frame();
            // Released after the frame, so the held key counts for that one frame only.
            Keys.Hold(held, false);
        }

        private static void SendPause(bool paused)
        {
            // Distinct sends once per object even when it has several scripts, since SendMessage
            // already reaches every script on it; ToList takes the list before any handler runs.
            foreach (GameObject target in Object.FindObjectsOfType<MonoBehaviour>().Select(b => b.gameObject).Distinct().ToList())
            {
                target.SendMessage("OnApplicationPause", paused);
            }
            Engine.Frame();
        }
    }
}
