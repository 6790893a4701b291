/*
 * Shows one tutorial page: SetTutoImage uses the same index to pick a sprite name for the atlas
 * lookup and the matching caption text from GTextDataScript.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class StoryTutoImageScript : MonoBehaviour
{
    [SerializeField]
    private TextMeshProUGUI SetumeiLabel;  // テキスト表示用
    [SerializeField]
    private UnityEngine.U2D.SpriteAtlas TutoSpAtlas;    // 表示画像用スプライトアトラス
    [SerializeField]
    private UnityEngine.UI.Image ImageView;     // 表示に使う画像

    public void SetTutoImage(int no)
    {
        ImageView.sprite = TutoSpAtlas.GetSprite(SingletonMonoBehaviour<GTextDataScript>.Instance.TutoSpriteName[no]);

        SetumeiLabel.text = SingletonMonoBehaviour<GTextDataScript>.Instance.TutoSetumeiString[no];
    }
}
