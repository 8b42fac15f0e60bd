// Stand-in for TextMesh Pro (namespace TMPro): text components that hold what the scripts set.
using UnityEngine;

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft = 257, Top = 258, Center = 514, Left = 513, Right = 516 }
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        string value = "";
        public string text { get => value; set => this.value = value ?? ""; }
        public float fontSize { get; set; } = 36f;
        public TextAlignmentOptions alignment { get; set; }
        public Color32 faceColor { get; set; } = new Color32(255, 255, 255, 255);
        public void SetText(string s) => text = s;
    }
    public class TextMeshPro : TMP_Text { }
    public class TextMeshProUGUI : TMP_Text { }
}
