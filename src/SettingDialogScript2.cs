/*
 * Does the same settings dialog work as SettingDialogScript, without the badge. Start loads the
 * saved mute flag into the sound manager and the label, and binds the back button to CloseDialog.
 * The handlers toggle and save mute, open external pages, replace this dialog with a
 * PreKaisouDialogObj instance, or close it, unlock the title manager's buttons and reset the back
 * button.
 */
using UnityEngine;
using TMPro;

public class SettingDialogScript2 : MonoBehaviour
{
    public TextMeshProUGUI SoundLabel;
    public GameObject PreKaisouDialogObj;

    private TitleManagerScript TMSc;

    private GameObject DialogCanvasObj;

    // Use this for initialization
    void Start()
    {
        // TitleManager and DialogCanvas are looked up by name, so both objects must exist in the
        // scene when this dialog starts.
        TMSc = GameObject.Find("TitleManager").GetComponent<TitleManagerScript>();

        SetSoundData(SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute, false);
        DialogCanvasObj = GameObject.Find("DialogCanvas");

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = CloseDialog;

    }


    // 閉じるボタン押したとき
    public void CloseDialog()
    {
        TMSc.ButtonLock = false;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        Destroy(gameObject);
        // Runs after Destroy because Destroy is deferred to the end of the frame.
        SingletonMonoBehaviour<GameManagerScript>.Instance.SetBackButtonApplicationQuit();
    }

    // 回想ボタン押したとき
    public void KaisouButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);
        Instantiate(PreKaisouDialogObj, DialogCanvasObj.transform);

        Destroy(gameObject);
    }


    public void SoundButtonOn()
    {
        // Reads the live mute state and saves its inverse, so repeated taps alternate between
        // muted and unmuted.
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
    /// With saveflg false only the sound manager and the label change. Start relies on this so that
    /// loading the setting does not rewrite the save.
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
}
