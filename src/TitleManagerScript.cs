/*
 * Runs the title screen: Start fades the screen in, applies the saved mute setting, starts the
 * opening music and keeps buttons locked until the fade finishes. Every button handler returns
 * early while ButtonLock is true, and most set it again before opening a dialog or changing scene.
 * Dialog callbacks clear the lock where they do so, and hand the device back button to the game
 * manager's quit action. A tap on the screen fades to black, frees memory and loads the next scene
 * asynchronously, holding activation until loading nears its end.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using com.norriria.gameworks.webview;


public class TitleManagerScript : MonoBehaviour
{
    private AdManager AdManagerSc;
    [HideInInspector]
    public bool ButtonLock;

    private AsyncOperation Async;
    public FadeCanvasScript FadeSc;

    public GameObject DialogCanvasObj;
    public GameObject PreOKDialog;
    public GameObject PreLineDialog;
    public GameObject PreSettingDialog;
    public GameObject PreSettingDialog2Obj;
    [SerializeField]
    private GameObject RankingObj;
    [SerializeField]
    private GameObject MenuObj;

    [SerializeField]
    private Script_SpriteStudio_Root StartAnimeRoot;
    private bool StartAnimeEndFlg;

    // Use this for initialization
    void Start()
    {
        Application.targetFrameRate = 30;

        FadeSc.gameObject.SetActive(true);
        // FadeOutEnd runs when the fade-in completes and is the point where buttons first unlock.
        FadeSc.FadeOut(FadeOutEnd);
        Debug.Log("Title Manager Start");

        SetSoundData(SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute);
        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);

        ButtonLock = true;
        // AdMob 取得
        AdManagerSc = GameObject.Find("AdManager").GetComponent<AdManager>();

        // One-shot request set elsewhere; cleared here so returning to the title does not show the
        // interstitial again.
        if (SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ZenmenKoukouFlg)
        {
            // ShowInt waits 0.1 seconds before asking the ad singleton for the interstitial.
            StartCoroutine(ShowInt());
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ZenmenKoukouFlg = false;
        }

        // StartAnimeEndFlg makes the callback switch animations only on the first end.
        StartAnimeRoot.FunctionPlayEnd = StartAnimeEndCallBack;
        StartAnimeEndFlg = false;

        // On Android the ranking entry is hidden and the menu is centred by zeroing its local x.
        if (Application.platform == RuntimePlatform.Android)
        {
            RankingObj.SetActive(false);
            Vector3 p = MenuObj.transform.localPosition;
            p.x = 0f;
            MenuObj.transform.localPosition = p;
        }

        SingletonMonoBehaviour<GameManagerScript>.Instance.SetBackButtonApplicationQuit();

    }

    /// <summary>
    /// On the first end of the start animation, switches the root to its animation index 1; later
    /// ends leave it playing as is.
    /// </summary>
    public bool StartAnimeEndCallBack(Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl)
    {
        if (!StartAnimeEndFlg)
        {
            StartAnimeRoot.AnimationPlay(1, 0, -1, 0f, Script_SpriteStudio_Root.PlayStyle.NO_CHANGE, string.Empty, int.MinValue, string.Empty, int.MaxValue);
            StartAnimeEndFlg = true;
        }

        return (true);
    }


    private void FadeOutEnd(int ti)
    {
        ButtonLock = false;
        FadeSc.gameObject.SetActive(false);
    }

    /// <summary>
    /// Always applies the mute to the sound manager, but saves it only when saveflg is true; Start
    /// passes the saved value, so nothing is written.
    /// </summary>
    private void SetSoundData(bool mflg, bool saveflg = false)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.SoundMute(mflg);
        if (saveflg)
        {
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute = mflg;
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.SaveData();
        }
    }

    private IEnumerator ShowInt()
    {
        yield return new WaitForSeconds(0.1f);
        com.norriria.gameworks.SingletonMono<GameAdManager>.Instance.ShowInterstitial();
    }



    private void ShowInterstitial()
    {
        if (AdManagerSc.ShowInterstitial())
        {
        }

    }


    private bool CheckButton()
    {
        return (ButtonLock);
    }

    /// <summary>
    /// With the flag set, marks a web wait and opens the ranking view; otherwise shows an error
    /// dialog whose Button0 also serves the back button. This path does not set ButtonLock, and
    /// OKDialogCallBack does not clear it.
    /// </summary>
    public void ViewLeaderButton()
    {
        if (CheckButton()) return;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);

        if (SingletonMonoBehaviour<GameManagerScript>.Instance.GameCenterOn)
        {
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.WebWaitFlg = true;

            SingletonMonoBehaviour<GameManagerScript>.Instance.ViewRank();
        }
        else
        {
            GameObject DialogObject = GameObject.Instantiate(PreOKDialog, DialogCanvasObj.transform);
            PopupScript dialog_sc = DialogObject.GetComponent<PopupScript>();

            dialog_sc.SetButtonCallBack(OKDialogCallBack);
            dialog_sc.SetSetumei("请前往GameCenter\n进行登录。", 34);
            
            dialog_sc.SetTitle("错误");

            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = dialog_sc.Button0;
        }
    }


    /// <summary>
    /// Opens the information web view with the bundle and channel IDs; no sound or lock is applied
    /// here.
    /// </summary>
    public void SpecialButtonOn()
    {
		
		if (CheckButton()) return;
        var channelId = com.norriria.gameworks.SingletonMono<com.norriria.gameworks.GameworksTrackerMgr>.Instance.GetChannelID();
        string bundleID = GameConsts.BUNDLE_ID;
        SimpleWebview.ShowWebviewInformation(bundleID, channelId, Application.platform, ()=>{
            //finish webview
        });
    }

	public void MenuView()
	{
		
		if (CheckButton()) return;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);

		// The lock is set here and is not cleared in this class.
		ButtonLock=true;
		Instantiate(PreSettingDialog2Obj, DialogCanvasObj.transform);
	}

    /// <summary>
    /// Locks without checking ButtonLock; PresentCallBack unlocks and restores the back button.
    /// </summary>
    public void TwitterPresentDialog()
    {
        ButtonLock = true;
        GameObject DialogObj = GameObject.Instantiate(PreOKDialog, DialogCanvasObj.transform);
        PopupScript dialog_sc = DialogObj.GetComponent<PopupScript>();

        dialog_sc.SetButtonCallBack(PresentCallBack);
    }

    private void PresentCallBack(int kind)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);
        ButtonLock = false;
        SingletonMonoBehaviour<GameManagerScript>.Instance.SetBackButtonApplicationQuit();

    }
    private void OKDialogCallBack(int kind)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);
        SingletonMonoBehaviour<GameManagerScript>.Instance.SetBackButtonApplicationQuit();
    }

    private void LineDialogCallBack(int kind)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);
        ButtonLock = false;
        SingletonMonoBehaviour<GameManagerScript>.Instance.SetBackButtonApplicationQuit();

    }

    /// <summary>
    /// Locks input until LineDialogCallBack unlocks it; the back button triggers the dialog's own
    /// close.
    /// </summary>
    public void LineButtonOn()
    {
        if (CheckButton()) return;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);

        ButtonLock = true;
        GameObject DialogObj = GameObject.Instantiate(PreLineDialog, DialogCanvasObj.transform);
        LineDialogScript dialog_sc = DialogObj.GetComponent<LineDialogScript>();

        dialog_sc.SetButtonCallBack(LineDialogCallBack);

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = dialog_sc.CloseButtonOn;
    }




    public void TouchGamen()
    {
        if (CheckButton()) return;
        // Locking first keeps a second tap from starting another scene change.
        ButtonLock = true;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);

        // TutorialSt 0 sends the player straight into MainScene at area 0; any other value goes to
        // area selection.
        if (SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.TutorialSt == 0)
        {
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.SelectArea = 0;
            StartCoroutine(ChangeGameGamen("MainScene"));
        }
        else
        {
            StartCoroutine(ChangeGameGamen("AreaSelectScene"));
        }

    }


    private IEnumerator ChangeGameGamen(string scene_name)
    {
        // フェードアウト
        FadeSc.gameObject.SetActive(true);

        FadeSc.FadeBlack(FadeBlackCallBack);

        // Unused assets are released, then the collector runs twice around the finalizer wait so
        // objects freed by finalizers are also reclaimed before loading.
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
        System.GC.Collect();
        Async = SceneManager.LoadSceneAsync(scene_name);



        //遷移先が読み込み完了しても、シーンはまだ切り替わらないようにする
        Async.allowSceneActivation = false;


        // While activation is disallowed Unity stops progress at 0.9, so this waits for loading to
        // finish; 0.899 avoids an exact float comparison.
        while (Async.progress < 0.899f)
        {
            // A zero wait yields for roughly one frame between checks.
            yield return new WaitForSeconds(0f);
        }

        //シーンを切り替える
        Async.allowSceneActivation = true;
        
    }


    private void FadeBlackCallBack(int fout)
    {
    }
}
