/*
 * Scene controller for area selection. Start hides the shop, asks Purchaser for store prices,
 * draws the ticket count, starts the fade-out, the opening BGM and the custom banner, and routes
 * the device back button to BackButtonOn. BattleStart saves the chosen area and BackButtonOn plays
 * a sound; both then run ChangeGameGamen toward MainScene or TitleScene. ShopButtonOn and
 * ShopBackButtonOn switch MainUIObj, the shop object, the banner and the back button target in
 * opposite directions.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

/// <summary>
/// Area select screen controller (object "AreaSelectManager"). Buttons are locked until the
/// fade-out ends and again once a scene change starts. The shop opens over this screen and sends
/// DrawTicket and ShopBackButtonOn back here.
/// </summary>
public class AreaSelectManagerScript : MonoBehaviour
{
    AsyncOperation Async;
    public FadeCanvasScript FadeSc;
    public ShopManagerScript ShopMSc;
    public TextMeshProUGUI TicketText;
    [SerializeField] GameObject MainUIObj;

    /// <summary>
    /// True means locked: Start sets it, FadeOutEnd clears it, and BattleStart and BackButtonOn set
    /// it again. ShopButtonOn only reads it, so the screen's buttons work again once the shop
    /// closes.
    /// </summary>
    bool ButtonLock;
    PlayerDataManagerScript PDataMSc;
    AdManager AdMSc;

    void Awake()
    {
        Application.targetFrameRate = 30;

        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
        AdMSc = SingletonMonoBehaviour<AdManager>.Instance;
    }

    void Start()
    {
        ShopMSc.gameObject.SetActive(false);

        ButtonLock = true;

        // Prices for the shop's purchase buttons are read from Purchaser.
        SingletonMonoBehaviour<Purchaser>.Instance.PurchaserInit();

        DrawTicket();

        FadeSc.gameObject.SetActive(true);
        FadeSc.FadeOut(FadeOutEnd);

        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);

        AdMSc.ShowCustomBanner();
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = BackButtonOn;
    }

    bool CheckButton()
    {
        return ButtonLock;
    }

    public void DrawTicket()
    {
        // Groups thousands by the current culture, so 1234567 tickets show as 1,234,567 with comma
        // grouping, and 0 shows as 0 rather than an empty string.
        TicketText.text = string.Format("{0:#,##0}", PDataMSc.GameData.Ticket);
    }

    /// <summary>
    /// Called by AreaScrollManager when the centred area is tapped.
    /// </summary>
    public void BattleStart(int area)
    {
        if (CheckButton())
        {
            return;
        }
        ButtonLock = true;

        PDataMSc.SelectArea = area;
        // SelectArea carries the area to the next scene and ZenkaiSelectAreaNo keeps it in the
        // save, which is written before the scene load starts.
        PDataMSc.GameData.ZenkaiSelectAreaNo = area;
        PDataMSc.SaveData();

        StartCoroutine(ChangeGameGamen("MainScene"));
    }

    public void BackButtonOn()
    {
        if (CheckButton())
        {
            return;
        }
        ButtonLock = true;

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        StartCoroutine(ChangeGameGamen("TitleScene"));
    }

    public void ShopButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        AdMSc.HideCustomBanner();

        MainUIObj.SetActive(false);
        ShopMSc.gameObject.SetActive(true);
        // Until ShopBackButtonOn restores BackButtonOn, the device back button goes to the shop.
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = ShopMSc.BackButtonOn;
    }

    public void ShopBackButtonOn()
    {
        MainUIObj.SetActive(true);
        ShopMSc.gameObject.SetActive(false);

        AdMSc.ShowCustomBanner();
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = BackButtonOn;
    }

    /// <summary>
    /// ti is the kind FadeCanvasScript passes, 0 for FadeOut, and is not read.
    /// </summary>
    void FadeOutEnd(int ti)
    {
        ButtonLock = false;
        FadeSc.gameObject.SetActive(false);
    }

    IEnumerator ChangeGameGamen(string scene_name)
    {
        AdMSc.HideCustomBanner();
        FadeSc.gameObject.SetActive(true);
        FadeSc.FadeBlack(FadeBlackCallBack);
        // Unused assets are unloaded and the heap is collected twice, so the second pass also
        // takes objects whose finalizers ran in between.
        Resources.UnloadUnusedAssets();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        Async = SceneManager.LoadSceneAsync(scene_name);
        // Unity holds progress at 0.9 while activation is held back.
        Async.allowSceneActivation = false;

        // The 0.899 bound leaves room for float rounding below 0.9; WaitForSeconds(0) resumes on a
        // later frame, so the check runs about once per frame.
        while (Async.progress < 0.899f)
        {
            yield return new WaitForSeconds(0);
        }

        Async.allowSceneActivation = true;
    }

    /// <summary>
    /// Nothing waits for this callback: ChangeGameGamen activates the scene on load progress alone.
    /// </summary>
    private void FadeBlackCallBack(int fout)
    {
    }
}
