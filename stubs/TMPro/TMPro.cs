// Stand-in for TextMesh Pro (namespace TMPro): text components that hold what the scripts set.

namespace TMPro
{
    public class TMP_Text : UnityEngine.UI.MaskableGraphic
    {
        string value = "";
        public string text { get => value; set => this.value = value ?? ""; }
    }
    public class TextMeshPro : TMP_Text { }
}
