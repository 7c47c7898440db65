// Stand-in for TextMesh Pro: text components, input field and font assets keep their settings; nothing is drawn.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft = 257, Center = 514 }

    public class TMP_FontAsset : ScriptableObject { }

    public abstract class TMP_Text : Graphic
    {
        /// <summary>
        /// A plain field here; TextMesh Pro's text property setter also schedules a mesh rebuild.
        /// </summary>
        public string text = "";
        public TMP_FontAsset font;
        public Material fontMaterial;
        public Material fontSharedMaterial;
        public float fontSize = 36f;
        public TextAlignmentOptions alignment = TextAlignmentOptions.TopLeft;
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TextMeshPro : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        public string text = "";
        public TMP_FontAsset fontAsset;

        public void SetGlobalFontAsset(TMP_FontAsset fontAsset)
        {
            this.fontAsset = fontAsset;
        }
    }
}
