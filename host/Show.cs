/*
 * `show`: what a player would see, as text. The loaded scenes' active objects, each line a path
 * that `click` takes, with its text, button, toggle or slider, and where the character stands.
 */
using System.Linq;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Host
{
    public static partial class Commands
    {
        /// <summary>
        /// Builds the report in one pass: a block per loaded scene, then one character line if a
        /// character exists. A scene with no active roots gets no heading.
        /// </summary>
        public static string Show()
        {
            StringBuilder text = new StringBuilder();
            // FindObjectsOfType skips inactive objects, so only active roots are grouped. Two
            // scenes with the same name share one heading.
            foreach (var scene in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).GroupBy(t => t.gameObject.scene.name))
            {
                text.AppendLine("== " + scene.Key + " ==");
                foreach (Transform root in scene)
                {
                    ShowTree(root, root.name, text);
                }
            }
            Character character = CharacterBase.Character;
            if (character != null)
            {
                // The platform below, found as the character finds it when a flip ends.
                LevelBasePlatform below = Physics.Raycast(character.transform.position, Vector3.down, out RaycastHit hit, 1f) ? hit.collider.GetComponent<LevelBasePlatform>() : null;
                // After a fall the tombstone stands between them: the place where it fell is the last one reached.
                Vector2Int? place = below != null ? below.position : LevelManager.Instance.LevelFail ? character.PositionInLevel : null;
                // Floor is the place's y and platform its x, so (2, 5) prints "floor 5, platform
                // 2". With no platform within 1 unit below and no failed level, the line reads "in
                // the air".
                text.AppendLine("character: " + (place != null ? "floor " + place.Value.y + ", platform " + place.Value.x : "in the air")
                    + " (flag on floor " + LevelManager.Instance.LevelData.endFloorIndex + ")");
            }
            return text.ToString();
        }

        /// <summary>
        /// Prints a node's path and marks, then walks its active children depth-first, adding
        /// "/name" to the path, e.g. "Canvas/Store/CloseButton".
        /// </summary>
        private static void ShowTree(Transform node, string path, StringBuilder text)
        {
            string marks = Marks(node.gameObject);
            // Roots always print so every scene lists its top objects. Deeper nodes print only
            // when they have marks, but their children are walked either way.
            if (marks.Length > 0 || node.parent == null)
            {
                text.AppendLine(path + marks);
            }
            foreach (Transform child in node)
            {
                // An inactive child hides its whole subtree from the report.
                if (child.gameObject.activeSelf)
                {
                    ShowTree(child, path + "/" + child.name, text);
                }
            }
        }

        /// <summary>
        /// Builds the marks in a fixed order (text, button, sprite, toggle, slider) and returns an
        /// empty string when none apply.
        /// </summary>
        private static string Marks(GameObject target)
        {
            StringBuilder marks = new StringBuilder();
            TMP_Text label = target.GetComponent<TMP_Text>();
            Text legacyLabel = target.GetComponent<Text>();
            // A TextMeshPro label wins over a legacy Text on the same object. Null or empty text
            // adds nothing.
            string shown = label != null ? label.text : legacyLabel != null ? legacyLabel.text : null;
            if (!string.IsNullOrEmpty(shown))
            {
                // Line breaks become spaces so each node stays on one output line.
                marks.Append(" \"" + shown.Replace("\n", " ") + "\"");
            }
            Button button = target.GetComponent<Button>();
            if (button != null)
            {
                // A button reads as off when it is not interactable or when Reachable rejects it.
                marks.Append(button.interactable && Reachable(target) ? " [button]" : " [button, off]");
            }
            Image image = target.GetComponent<Image>();
            // The sprite name shows only for an enabled image with a sprite on an object that has
            // no Button.
            if (image != null && image.enabled && image.sprite != null && button == null)
            {
                marks.Append(" [" + image.sprite.name + "]");
            }
            Toggle toggle = target.GetComponent<Toggle>();
            if (toggle != null)
            {
                marks.Append(toggle.isOn ? " [toggle on]" : " [toggle off]");
            }
            Slider slider = target.GetComponent<Slider>();
            if (slider != null)
            {
                // Two decimals: a value of 0.5 prints " [slider 0.50]".
                marks.Append(" [slider " + slider.value.ToString("0.00") + "]");
            }
            return marks.ToString();
        }
    }
}
