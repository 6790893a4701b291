/*
 * Builds the story selection list from the player's cleared stage count, one bar per story number,
 * each wired to BarButtonOn. Choosing a bar opens a story viewer on the dialog canvas, passes this
 * object to it and hides the list. Closing destroys the list and opens the second settings dialog;
 * the back button is bound to closing.
 */
using UnityEngine;
using TMPro;

public class StorySelectScript : MonoBehaviour
{
    public GameObject PreStoryBar;      // 説明とタイトルとジャンプ用のボタンがあるスクリプト
    public GameObject SViewObj;               // スクロール表示用オブジェクト

    PlayerDataManagerScript PDataMSc;   // プレイヤーデータ読み込み用

    public GameObject PreSettingDialog;     // 設定ダイアログ
    public GameObject PreSettingDialog2Obj;     // 設定ダイアログ

    private GameObject DialogCanvasObj;
    public GameObject PreStoryObj;           // クリアステージストーリービュー
    public GameObject NonStoryTextObj;      // ストーリーがない場合のテキスト表示

    // Use this for initialization
    void Start()
    {
        DialogCanvasObj = GameObject.Find("DialogCanvas");

        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;

        int _maxSno = PDataMSc.GameData.StageClearNo;

        // A StageClearNo of 0 builds no bars and shows the empty text. Otherwise stories 0 through
        // StageClearNo are listed, so 4 gives five bars, capped at 61 bars (0 to 60).
        if (_maxSno == 0)
        {
            NonStoryTextObj.SetActive(true);
        }
        else
        {
            _maxSno++;

            NonStoryTextObj.SetActive(false);
        }


        if (_maxSno > 61)
        {
            _maxSno = 61;
        }


        for (int i = 0; i < _maxSno; i++)
        {
            Instantiate(PreStoryBar, SViewObj.transform).GetComponent<StorySelectBarScript>().SetStoryBar(i, BarButtonOn);
        }

        SetBackButtonAction();
    }

    // 戻るボタンの動作を設定
    public void SetBackButtonAction()
    {
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = CloseButton;
    }

    // ストーリー再生スタート用関数
    public void BarButtonOn(int sno)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        Instantiate(PreStoryObj, DialogCanvasObj.transform).GetComponent<YomikaesiStoryScript>().SetStoryData(sno, gameObject);

        // The list is hidden rather than destroyed, so it keeps its bars.
        gameObject.SetActive(false);
    }


    public void CloseButton()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);
        Instantiate(PreSettingDialog2Obj, DialogCanvasObj.transform);
        Destroy(gameObject);
    }
}
