// Stand-in for TextMeshPro (TMPro): TMP_Text and TextMeshProUGUI (text and color).
using UnityEngine.UI;

namespace TMPro
{
    public class TMP_Text : Graphic
    {
        public string text = "";
        public float fontSize = 36;
    }

    public class TextMeshProUGUI : TMP_Text { }
}
