/*
 * Runs the settings dialog. On start it applies the saved mute flag to the sound manager and the
 * label without saving it again. It binds the device back button to CloseButton and redraws the
 * badge every frame. The button handlers toggle and save mute, open external pages, replace this
 * dialog with a PreKaisouDialogObj instance, or close it and reset the back button through
 * SetBackButtonApplicationQuit.
 */
using UnityEngine;
using TMPro;

public class SettingDialogScript : MonoBehaviour
{
    public TextMeshProUGUI SoundLabel;
    public GameObject PreKaisouDialogObj;

    public TextMeshProUGUI BadgeLabel;      // バッジテキスト
    public GameObject BadeObj;              // バッヂの親オブジェクト

    /// <summary>
    /// Starts at -99, a value no count can match, so the first BadgeDraw applies a shown or hidden
    /// state.
    /// </summary>
    private int BadgeNum = -99;             // 直前に表示していたバッヂ情報
    private TitleManagerScript TMSc;

    private GameObject DialogCanvasObj;

    // Use this for initialization
    void Start()
    {
        BadgeNum = -99;

        SetSoundData(SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute, false);
        TMSc = GameObject.Find("TitleManager").GetComponent<TitleManagerScript>();
        DialogCanvasObj = GameObject.Find("DialogCanvas");

        BadgeDraw();

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = CloseButton;

    }

    // Update is called once per frame
    void Update()
    {
        BadgeDraw();
    }

    // バッヂ表示関連処理
    private void BadgeDraw()
    {
        // 節目でバッヂ表示
        if (BadeObj != null)
        {
            // A count above 9 is shown as 9, for example 12 shows "9". A count of zero or below
            // hides both the label and its parent.
            int _num = 0;

            // 差があれば表示
            if (_num != BadgeNum)
            {

                // 数値がある場合
                if (_num > 0)
                {
                    // 9より大きい場合
                    if (_num > 9)
                    {
                        _num = 9;
                    }

                    BadgeLabel.text = _num.ToString();
                    BadgeLabel.enabled = true;
                    BadeObj.SetActive(true);
                }
                // 数値がない場合は非表示にする
                else
                {
                    BadgeLabel.enabled = false;
                    BadeObj.SetActive(false);
                }


            }
        }
    }

    // 閉じるボタン押したとき
    public void CloseButton()
    {
        TMSc.ButtonLock = false;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        // Destroy only takes effect at the end of the frame, so the back-button reset after it
        // still runs.
        Destroy(gameObject);
        SingletonMonoBehaviour<GameManagerScript>.Instance.SetBackButtonApplicationQuit();
    }

    // 回想ボタン押したとき
    public void KaisouButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);
        // The new dialog is parented to the canvas found in Start, so this method must not run
        // before Start.
        Instantiate(PreKaisouDialogObj, DialogCanvasObj.transform);

        Destroy(gameObject);
    }


    public void SoundButtonOn()
    {
        // The toggle reads the sound manager's live mute state, not the saved flag. It writes the
        // opposite value to both the manager and the save data.
        if (SingletonMonoBehaviour<SoundManager>.Instance.volume.Mute)
        {
            SetSoundData(false, true);
        }
        else
        {
            SetSoundData(true, true);
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);
    }

    /// <summary>
    /// Applies mflg to the sound manager and picks the label text from it. The flag is stored and
    /// saved only when saveflg is true, so Start can show the loaded value without writing it back.
    /// </summary>
    private void SetSoundData(bool mflg, bool saveflg = false)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.SoundMute(mflg);
        if (mflg == true)
        {
            SoundLabel.text = "开启声音";
        }
        else
        {
            SoundLabel.text = "关闭声音";
        }

        if (saveflg)
        {
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute = mflg;
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.SaveData();
        }
    }

    // SNSページへと飛ぶ
    public void TwitterButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        // WebWaitFlg is raised on the player data manager before the page is opened.
        SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.WebWaitFlg = true;
        Application.OpenURL("https://weibo.com/example_official");
    }

    // ブラウザ起動
    public void HttpJumpButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.WebWaitFlg = true;
        Application.OpenURL("http://www.publisher.example/static/PrivacyPolicy.html");
    }

    /// <summary>
    /// Only plays the confirm sound.
    /// </summary>
    public void RakutenButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);
    }
}
