/*
 * Runs the result screen after a play. Start shows score, tickets and ranking, picks a mood
 * animation, may start a stage-clear story, and queues several one-shot pop-ups. ShowDialog opens
 * at most one queued pop-up per call, and each pop-up's callback calls it again, so they appear
 * one after another. Update polls flags on PDataMSc and AdMSc to pay out ticket rewards after a
 * rewarded video. The ButtonLock field gates the button handlers while a fade, pop-up, story or
 * scene change is in progress, and leaving the scene goes through ChangeGameGamen.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.U2D;
using TMPro;

public class ResultManagerScript : MonoBehaviour {
    AsyncOperation Async;
    public FadeCanvasScript FadeSc;
    /// <summary>
    /// While true, CheckButton makes the public button handlers return at once; pop-ups, the
    /// fade-in and scene changes set it, and their callbacks clear it.
    /// </summary>
    bool ButtonLock;
    PlayerDataManagerScript PDataMSc;
    AdManager AdMSc;
    public AnimaScrollManager AnimaSMSc;
    public TextMeshProUGUI TicketText;
    public GameObject RankingObj;
    public TextMeshProUGUI RankingText;
    public GameObject NewHiScoreObj;
    public TextMeshProUGUI HiScoreText;
    public TextMeshProUGUI NowScoreText;
    public GameObject PrezentObj;
    public GameObject PrezentAnimeObj;
    public GameObject LineObj;
    public GameObject LineAnimeObj;
    public Image RetryImage;

    [SerializeField] GameObject PreMini1ButtonDialog;
    [SerializeField] GameObject PreReviewDialogObj;
    [SerializeField] GameObject PreLineDialogObj;
    [SerializeField] GameObject PreDougaDialogObj;
    [SerializeField] GameObject PreSpDougaDialogObj;
    [SerializeField] GameObject PreHowToDialog;
    [SerializeField] GameObject PrePointUpParticle;
    [SerializeField] GameObject RightUpObj;
    [SerializeField] GameObject PreDropItemDialogObj;
    /// <summary>
    /// Set when sound is muted for a rewarded video, so Update restores the saved mute setting once
    /// when the video closes.
    /// </summary>
    bool DougaOn_Flg;

    [HideInInspector]public int StageClearStartNo; //StoryCanvasから呼ばれるよ
    [HideInInspector]public int StageClearEndNo;   //StoryCanvasから呼ばれるよ
    [SerializeField] GameObject PreStoryObj;

    [SerializeField]GameObject DialogCanvasObj;
    [SerializeField]GameObject NewItemImageObj;
    public Script_SpriteStudio_Root PAnimeSS_Root;

    public GameObject RetryButtonObj;
    public GameObject AreaNextButtonObj;

    /// <summary>
    /// Pending one-shot pop-ups; Start sets them and ShowDialog clears each one as it opens its
    /// pop-up.
    /// </summary>
    bool PresentDialogFlg;
    bool ReviewDialogFlg;
    bool NewAreaDialogFlg;
    bool DropItemDialogFlg;

    [SerializeField] GameObject MainUIObj;
    [SerializeField] GameObject MainAnimeObj;
    [SerializeField] GameObject PlayerAnimeObj;
    public ItemViewScript ItemVSc;
    public ShopManagerScript ShopMSc;
    [SerializeField] private SpriteAtlas AreaAtlas;
    public Image AreaBackImage1;

    static Action ky;

    private void Awake()
    {
        Application.targetFrameRate = 30;

        // Cached in Awake so Start and Update can use them without repeated singleton lookups.
        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
        AdMSc = SingletonMonoBehaviour<AdManager>.Instance;
    }
    // Use this for initialization
    void Start ()
    {
        ItemVSc.gameObject.SetActive(false);
        ShopMSc.gameObject.SetActive(false);

        // Stays locked until FadeOutEnd runs at the end of the fade-out.
        ButtonLock = true;

        PresentDialogFlg = false;
        ReviewDialogFlg = false;
        NewAreaDialogFlg = false;
        DropItemDialogFlg = false;

        SingletonMonoBehaviour<Purchaser>.Instance.PurchaserInit();

        DrawTicket();

        // Zeroed here and then filled by StageClearTextView with the story range for this result.
        StageClearStartNo = 0;
        StageClearEndNo = 0;

        FadeSc.gameObject.SetActive(true);
        FadeSc.FadeOut(FadeOutEnd);

        NowScoreText.text = string.Format("{0:#,##0}", PDataMSc.KonkaiPoint);
        HiScoreText.text = string.Format("{0:#,##0}", PDataMSc.GameData.MaxPoint); ;

        RankingView();

        Boolean StoryFlg = false;

        Boolean PresentFlg = false;

        // When a story is shown, the opening BGM, the pop-up chain and most saving are put off
        // until StoryEnd.
        StoryFlg = StageClearTextView();
        if (!StoryFlg)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
        }

        // Plays 0, 3, 6 and so on offer the present only when a rewarded video is ready; otherwise
        // the line button is shown instead.
        if ((PDataMSc.GameData.PlayCt % 3) == 0)
        {
            if (AdMSc.CheckMoviewJyunbi())
            {
                PresentDialogFlg = true;
                PresentFlg = true;

                PrezentObj.SetActive(true);
                PrezentAnimeObj.SetActive(true);
                LineObj.SetActive(false);
                LineAnimeObj.SetActive(false);
            }
            else
            {
                PrezentObj.SetActive(false);
                PrezentAnimeObj.SetActive(false);
                LineObj.SetActive(true);
                LineAnimeObj.SetActive(true);
            }
        }
        else
        {
            PrezentObj.SetActive(false);
            PrezentAnimeObj.SetActive(false);
            LineObj.SetActive(true);
            LineAnimeObj.SetActive(true);
        }

        // The interstitial is skipped whenever a story is about to play over the screen.
        if (!StoryFlg && com.norriria.gameworks.SingletonMono<GameAdManager>.Instance.CheckInterstitialTime())
        {
            AdMSc.ShowInterstitial();
        }

        // The flag is reset once it has been read, so the area-unlock pop-up and the next-area
        // button appear only on this result.
        if (PDataMSc.ResultNextAreaFlg)
        {
            NewAreaDialogFlg = true;

            AreaNextButtonObj.SetActive(true);
            RetryButtonObj.SetActive(false);
            PDataMSc.ResultNextAreaFlg = false;
        }
        else
        {
            AreaNextButtonObj.SetActive(false);
            RetryButtonObj.SetActive(true);
        }

        // Only the first entry of DropSkinData is checked to decide whether there was a drop.
        if (PDataMSc.DropSkinData[0] != EN_ITEM_KIND.EN_NON_ITEM)
        {
            DropItemDialogFlg = true;
        }

        // ReviewCt 0 means the review pop-up is due; ReviewCallBack later sets it to -1 or 10, and
        // Update can reset it to 0.
        if ((PDataMSc.GameData.ReviewCt == 0)&&(!StoryFlg))
        {
            AdMSc.HideCustomBanner();
            ReviewDialogFlg = true;
        }

        if (StoryFlg)
        {
            AdMSc.HideCustomBanner();
        }
        else
        {
            ShowDialog();
        }

        // When MaxPoint is 0 the BAD test compares against 0, so NORMAL is chosen unless
        // KonkaiPoint is negative.
        if (PDataMSc.KonkaiPoint == PDataMSc.GameData.MaxPoint || PDataMSc.AreaClearFlg)
        {
            if(PDataMSc.GameData.MaxPoint != 0){

                SetKanjyouIcon(EN_KANJYOU_ICON.GOOD);
            }
            else if (PDataMSc.GameData.MaxPoint * 0.1f > PDataMSc.KonkaiPoint)
            {
                SetKanjyouIcon(EN_KANJYOU_ICON.BAD);
            }
            else
            {
                SetKanjyouIcon(EN_KANJYOU_ICON.NORMAL);
            }
        }
        else
        {
            // The BAD threshold is a tenth of MaxPoint: with MaxPoint 1000, a KonkaiPoint of 99
            // gives BAD and 100 gives NORMAL.
            if (PDataMSc.GameData.MaxPoint * 0.1f > PDataMSc.KonkaiPoint)
            {
                SetKanjyouIcon(EN_KANJYOU_ICON.BAD);
            }
            else
            {
                SetKanjyouIcon(EN_KANJYOU_ICON.NORMAL);
            }
        }

        // This comes after StageClearTextView so the updated StageClearNo is saved; when a story
        // plays, StoryEnd does the save instead, except when ZenkaiSelectAreaNo is 20.
        if ( (!StoryFlg) || (PDataMSc.GameData.ZenkaiSelectAreaNo == 20))
        {
            PDataMSc.SaveData();
        }

        // A new high score is shown when KonkaiPoint equals the stored MaxPoint.
        if (PDataMSc.KonkaiPoint == PDataMSc.GameData.MaxPoint)
        {
            NewHiScoreObj.SetActive(true);
        }
        else
        {
            NewHiScoreObj.SetActive(false);
        }

        PDataMSc.CheckNewBadge(NewItemImageObj);

        // SelectArea indexes ExAreaData.param to choose which thumbnail sprite from the atlas is
        // shown as the background.
        AreaBackImage1.sprite = AreaAtlas.GetSprite(PDataMSc.ExAreaData.param[PDataMSc.SelectArea].AreaThumnail);

        SingletonMonoBehaviour<GameManagerScript>.Instance.SendRank(PDataMSc.KonkaiPoint);
    }
	
	// Update is called once per frame
	void Update ()
    {
		// Both flags must be set before this branch runs; the branch clears them, so each video
		// close is handled once.
		if(PDataMSc.DougaClose && AdMSc.AdmobEndVideoFlg)
        {
            if(DougaOn_Flg)
            {
                DougaOn_Flg = false;
                // Restores the mute state saved in GameData, undoing the forced mute from
                // DougaDialogCallBack.
                SingletonMonoBehaviour<SoundManager>.Instance.SoundMute(SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute);
            }

            if (PDataMSc.DougaOK)
            {
                // Every fifth video (count 5, 10, ...) pays 2 tickets and TOKUSHU, and the rest
                // pay 1; the check uses the count before the increment below, which matches the
                // dialog chosen in StartPresentDialogDraw.
                if ((PDataMSc.GameData.MovieMitaCt % 5) == 0 && PDataMSc.GameData.MovieMitaCt != 0)
                {
                    PDataMSc.ChTicket(2, false);
                    PDataMSc.GameData.NextBattleKoukokuKind = EN_DOUGAKOUKOKU_KIND.TOKUSHU;
                }
                else
                {
                    PDataMSc.ChTicket(1,false);
                    PDataMSc.GameData.NextBattleKoukokuKind = EN_DOUGAKOUKOKU_KIND.NORMAL;
                }

                // At the fifth video the review pop-up becomes due again unless the player already
                // answered it with -1.
                if(PDataMSc.GameData.MovieMitaCt == 5 && PDataMSc.GameData.ReviewCt != -1)
                {
                    PDataMSc.GameData.ReviewCt = 0;
                }

                PDataMSc.GameData.MovieMitaCt++;

                DrawTicket();

                PDataMSc.SaveData();

                GameObject PonPonObj;
                PonPonObj = Instantiate(PrePointUpParticle, DialogCanvasObj.transform);
                PonPonObj.transform.position = RightUpObj.transform.position;

                SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_CHIRIN);

                PDataMSc.DougaOK = false;
                PDataMSc.DougaClose = false;


                AdMSc.AdmobEndVideoFlg = false;

                // Unlocks and continues the pop-up chain that the video interrupted.
                ButtonLock = false;

                ShowDialog();

            }
            else
            {
                // On a failed video the flags are still cleared so this branch does not repeat
                // every frame, and the error pop-up is shown.
                Debug.LogError("なんか動画広告が変だよ");

                PDataMSc.DougaOK = false;
                PDataMSc.DougaClose = false;
                AdMSc.AdmobEndVideoFlg = false;

                DougaNGDialog();
            }
        }

        // RankingKousin is consumed here, so the ranking text is redrawn once for each update.
        if(PDataMSc.RankingKousin)
        {
            RankingView();
            PDataMSc.RankingKousin = false;
        }
	}

    bool CheckButton()
    {
        return ButtonLock;
    }

    /// <summary>
    /// Runs what Start put off while the story played: unlock, opening BGM at half volume, save and
    /// the pop-up chain.
    /// </summary>
    public void StoryEnd()
    {
        ButtonLock = false;
        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
        SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.5f);

        PDataMSc.SaveData();

        ShowDialog();
    }

    /// <summary>
    /// Checks pending pop-ups in a fixed order (drop item, new area, review, present, all-items
    /// reward, power-up 4, power-up 5) and opens only the first one found. Each pop-up locks the
    /// buttons, and its callback unlocks them and calls back here for the next one. With none left,
    /// the banner is shown and the back button leads to area select.
    /// </summary>
    void ShowDialog()
    {
        if(DropItemDialogFlg)
        {
            ButtonLock = true;
            GameObject TmpPopupObj;
            DropItemDialogScript TmpPopupSc;
            TmpPopupObj = Instantiate(PreDropItemDialogObj, DialogCanvasObj.transform);
            TmpPopupSc = TmpPopupObj.GetComponent<DropItemDialogScript>();
            TmpPopupSc.SetSkinDialog(PDataMSc.DropSkinData,PDataMSc.NewSkinFlg);
            TmpPopupSc.SetButtonCallBack(DropItemDialogCallBack);

            // The device back button is routed to this pop-up's close action while it is open.
            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.CloseButtonOn);
            AdMSc.HideCustomBanner();

            DropItemDialogFlg = false;
        }
        else if (NewAreaDialogFlg)
        {
            ButtonLock = true;
            GameObject TmpPopupObj;
            PopupScript TmpPopupSc;
            TmpPopupObj = Instantiate(PreMini1ButtonDialog, DialogCanvasObj.transform);
            TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
            TmpPopupSc.SetButtonCallBack(NewAreaDialogCallBack);
            TmpPopupSc.SetTitle("区域解锁");
            TmpPopupSc.SetSetumei("新区域\n已解锁。", 34.0f);

            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button0);

            NewAreaDialogFlg = false;
            AdMSc.HideCustomBanner();
        }
        else if (ReviewDialogFlg)
        {
            ButtonLock = true;
            GameObject TmpPopupObj;
            PopupScript TmpPopupSc;
            TmpPopupObj = Instantiate(PreReviewDialogObj, DialogCanvasObj.transform);
            TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
            TmpPopupSc.SetButtonCallBack(ReviewCallBack);

            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button2);
            ReviewDialogFlg = false;
            AdMSc.HideCustomBanner();
        }
        else if (PresentDialogFlg)
        {
            ButtonLock = true;
            StartPresentDialogDraw();
            PresentDialogFlg = false;
        }
        else if (PDataMSc.SpAnimaGetFlg)
        {
            ButtonLock = true;
            CompDialogDraw();
            // Flags kept on PDataMSc are consumed here, so these pop-ups are shown only once.
            PDataMSc.SpAnimaGetFlg = false;
            AdMSc.HideCustomBanner();
        }
        else if (PDataMSc.P3_4DialogFlg)
        {
            ButtonLock = true;
            PowerupDialogDraw(0);
            PDataMSc.P3_4DialogFlg = false;
            AdMSc.HideCustomBanner();
        }
        else if (PDataMSc.P4_5DialogFlg)
        {
            ButtonLock = true;
            PowerupDialogDraw(1);
            PDataMSc.P4_5DialogFlg = false;
            AdMSc.HideCustomBanner();
        }
        else
        {
            AdMSc.ShowCustomBanner();
            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(AreaButtonOn);
        }
    }

    private void CompDialogDraw()
    {
        GameObject TmpPopupObj;
        PopupScript TmpPopupSc;
        TmpPopupObj = Instantiate(PreMini1ButtonDialog, DialogCanvasObj.transform);
        TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
        TmpPopupSc.SetButtonCallBack(CompDialogCallBack);
        TmpPopupSc.SetTitle("完美收集的报酬");
        TmpPopupSc.SetSetumei("已获得全部道具。\n\n作为完美收集的报酬，\n特别将<color=#FF0000>爆炸弹</color>\n赠送给你。", 32.0f);

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button0);
    }

    /// <summary>
    /// Kind 0 announces a power-up limit of 4 and any other kind a limit of 5.
    /// </summary>
    private void PowerupDialogDraw(int kind)
    {
        GameObject TmpPopupObj;
        PopupScript TmpPopupSc;
        TmpPopupObj = Instantiate(PreMini1ButtonDialog, DialogCanvasObj.transform);
        TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
        TmpPopupSc.SetButtonCallBack(PowerupDialogCallBack);
        TmpPopupSc.SetTitle("解锁力量提升的上限");
        if(kind == 0)
        {
            TmpPopupSc.SetSetumei("由于少女的等级提升，\n力量提升的上限\n变更为<color=#FF0000> 4 </color>。", 32.0f);
        }
        else 
        {
            TmpPopupSc.SetSetumei("由于少女的等级提升，\n力量提升的上限\n变更为<color=#FF0000> 5 </color>。", 32.0f);
        }
        

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button0);
    }

    /// <summary>
    /// Closing either one-button pop-up moves the chain to the next pending pop-up.
    /// </summary>
    void PowerupDialogCallBack(int kind)
    {
        ButtonLock = false;
        ShowDialog();
    }

    void CompDialogCallBack(int kind)
    {
        ButtonLock = false;
        ShowDialog();
    }

    void LineDialogCallBack(int kind)
    {
        ButtonLock = false;
        AdMSc.ShowCustomBanner();
        ShowDialog();
    }

    /// <summary>
    /// Reached from ShowDialog or PrezentButtonOn; counts 5, 10 and so on give the special dialog,
    /// while any other count shows how many videos are left.
    /// </summary>
    void StartPresentDialogDraw()
    {
        AdMSc.HideCustomBanner();
        ButtonLock = true;
        // With MovieMitaCt 3, nextct is 3 and the text shows 5 - 3 = 2 more videos.
        int nextct = PDataMSc.GameData.MovieMitaCt % 5;
        if (nextct == 0 && (PDataMSc.GameData.MovieMitaCt != 0))
        {
            GameObject TmpPopupObj;
            PopupScript TmpPopupSc;
            TmpPopupObj = Instantiate(PreSpDougaDialogObj, DialogCanvasObj.transform);
            TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
            TmpPopupSc.SetButtonCallBack(DougaDialogCallBack);

            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button0);
        }
        else
        {
            GameObject TmpPopupObj;
            PopupScript TmpPopupSc;
            TmpPopupObj = Instantiate(PreDougaDialogObj, DialogCanvasObj.transform);
            TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
            TmpPopupSc.SetButtonCallBack(DougaDialogCallBack);
            String TmpText;

            TmpText = "此外，再观看<color=#FF0000> " + (5 - nextct) + " </color>次视频，\n能够获得更棒的\n东西哦。";
            TmpPopupSc.SetSetumei(TmpText,32);

            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button0);
        }

        // The present button is swapped for the line button while the offer is open; declining it
        // or a video failure swaps it back.
        PrezentAnimeObj.SetActive(false);
        PrezentObj.SetActive(false);
        LineObj.SetActive(true);
        LineAnimeObj.SetActive(true);

    }

    void DougaDialogCallBack(int kind)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);
        // Kind 1 asks for the video. ButtonLock stays set until Update handles the close or
        // DougaNGDialog takes over.
        if (kind == 1)
        {
            // Setting all three flags makes Update pay out as if a real video had closed
            // successfully.
            if (SingletonMonoBehaviour<GameManagerScript>.Instance.DebugDougaFlg)//デバッグモードメソッド
            {
                PDataMSc.DougaClose = true;
                PDataMSc.DougaOK = true;
                // Update only acts when AdmobEndVideoFlg is also set.
                AdMSc.AdmobEndVideoFlg = true;
                SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(AreaButtonOn);
            }
            else
            {
                if (SingletonMonoBehaviour<GameManagerScript>.Instance.CheckNetwork())
                {
                    if (AdMSc.CheckMoviewJyunbi())
                    {
                        SingletonMonoBehaviour<SoundManager>.Instance.SoundMute(true);
                        DougaOn_Flg = true;
                        AdMSc.MovieRewardPlay();
                    }
                    else
                    {
                        DougaNGDialog();
                    }
                }
                else
                {
                    DougaNGDialog();
                }
            }
        }
        else
        {
            // Declining unlocks the buttons, restores the present button and goes on with the
            // pop-up chain.
            ButtonLock = false;
            PrezentAnimeObj.SetActive(true);
            PrezentObj.SetActive(true);
            LineObj.SetActive(false);
            LineAnimeObj.SetActive(false);

            ShowDialog();
        }
    }

    void ReviewCallBack(int kind)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        ButtonLock = false;
        // Kind 0 opens the store's review page for the platform, and kind 1 also answers it with
        // -1; any other kind sets 10, which is not 0, so Start does not show it again until Update
        // resets it.
        if (kind == 0)
        {
            PDataMSc.WebWaitFlg = true;

            if(Application.platform == RuntimePlatform.IPhonePlayer)
            {
                string url;
                if (SingletonMonoBehaviour<GameManagerScript>.Instance.Deb_KoukokuFlg)
                {
                    url = "itms-apps://itunes.apple.com/app/idYOUR_DEBUG_APP_ID?mt=8&action=write-review";
                }
                else
                {
                    url = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID?mt=8&action=write-review";
                }
                Application.OpenURL(url);
            }
            else if(Application.platform == RuntimePlatform.Android)
            {
                if (SingletonMonoBehaviour<GameManagerScript>.Instance.Deb_KoukokuFlg)
                {
                    Application.OpenURL("market://details?id=YOUR_DEBUG_PACKAGE_ID");
                }
                else
                {
                    Application.OpenURL("market://details?id=YOUR_PACKAGE_ID");
                }
            }
            
            PDataMSc.GameData.ReviewCt = -1;
        }
        else if (kind == 1)
        {
            PDataMSc.GameData.ReviewCt = -1;
        }
        else
        {
            PDataMSc.GameData.ReviewCt = 10;
        }

        PDataMSc.SaveData();
        ShowDialog();
    }

    public void DropItemDialogCallBack(int kind)
    {
        ButtonLock = false;
        ShowDialog();
    }

    public void NewAreaDialogCallBack(int kind)
    {
        ButtonLock = false;
        ShowDialog();
    }

    /// <summary>
    /// Closing the how-to returns to the idle state directly instead of going through ShowDialog.
    /// </summary>
    public void AsobikataCallBack(bool flg)
    {
        ButtonLock = false;

        AdMSc.ShowCustomBanner();
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(AreaButtonOn);
    }

    public void DrawTicket()
    {
        // Thousands separators are added, so 12345 is shown as "12,345".
        TicketText.text = string.Format("{0:#,##0}", PDataMSc.GameData.Ticket); ;
    }

    void RankingView()
    {
        // A ranking of 0 hides the ranking panel.
        if (PDataMSc.GameData.Ranking == 0)
        {
            RankingObj.SetActive(false);
        }
        else
        {
            RankingObj.SetActive(true);

            RankingText.text = string.Format("{0:#,##0}",PDataMSc.GameData.Ranking);
        }
    }

    /// <summary>
    /// Returns true only when a story object was created, which tells Start to defer its work to
    /// StoryEnd.
    /// </summary>
    bool StageClearTextView()
    {
        bool retflg = false;
        // Area 20 never shows a story; StageClearNo is only raised, to KonkaiClearStageNo, when it
        // is not already higher.
        if(PDataMSc.SelectArea == 20)
        {
            if(PDataMSc.GameData.StageClearNo < (PDataMSc.KonkaiClearStageNo + 1))
            {
                PDataMSc.GameData.StageClearNo = PDataMSc.KonkaiClearStageNo;
            }
            return false;
        }
        // With StageClearNo 3 and KonkaiClearStageNo 5 the range is 4 to 6, so a story is shown.
        StageClearStartNo = (PDataMSc.GameData.StageClearNo + 1);
        StageClearEndNo = (PDataMSc.KonkaiClearStageNo + 1);

        // Both ends are capped at 61 only when the range is non-empty; 66 to 71 becomes 61 to 61,
        // and the test below then shows no story.
        if ((StageClearEndNo - StageClearStartNo) > 0)
        {
            if (StageClearEndNo >= 61)
            {
                StageClearEndNo = 61;
            }
            if (StageClearStartNo >= 61)
            {
                StageClearStartNo = 61;
            }
        }

        if (StageClearEndNo > StageClearStartNo)
        {
            GameObject TmpObj;
            StageStartStoryScript TmpSSScr;
            TmpObj = Instantiate(PreStoryObj, DialogCanvasObj.transform);
            TmpSSScr = TmpObj.GetComponent<StageStartStoryScript>();

            TmpSSScr.SetStoryData(StageClearStartNo, StageClearEndNo, this.gameObject, false);
            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpSSScr.SkipButtonOn);

            AdMSc.HideCustomBanner();

            retflg = true;
        }
        // StageClearNo is compared with and set from KonkaiClearStageNo, not the capped end value.
        if (PDataMSc.GameData.StageClearNo < PDataMSc.KonkaiClearStageNo)
        {
            PDataMSc.GameData.StageClearNo = PDataMSc.KonkaiClearStageNo;
        }

        return retflg;
    }

    /// <summary>
    /// The animation index is looked up by name each time, and that index is then played.
    /// </summary>
    void SetKanjyouIcon(EN_KANJYOU_ICON kind)
    {
        int Anime_No;
        if (kind == EN_KANJYOU_ICON.GOOD)
        {
            Anime_No = PAnimeSS_Root.IndexGetAnimation("anime_Good");
        }
        else if (kind == EN_KANJYOU_ICON.BAD)
        {
            Anime_No = PAnimeSS_Root.IndexGetAnimation("anime_Bad");
        }
        else
        {
            Anime_No = PAnimeSS_Root.IndexGetAnimation("anime_Normal");
        }

        PAnimeSS_Root.AnimationPlay(Anime_No);
    }
    #region BUTTON_EVENT

    /// <summary>
    /// The pop-up chain goes on only when tuto is 2; any other value just restores the result view.
    /// </summary>
    public void ItemViewBackButtonOn(int tuto)
    {
        AreaBackImage1.gameObject.SetActive(true);
        MainUIObj.SetActive(true);
        MainAnimeObj.SetActive(true);
        PlayerAnimeObj.SetActive(true);
        ItemVSc.gameObject.SetActive(false);
        AnimaSMSc.ReDrawAnimaScroll();
        if(tuto == 2)
        {
            ShowDialog();
        }
    }
    /// <summary>
    /// Restores the result view hidden by ShopButtonOn and goes on with any pending pop-ups.
    /// </summary>
    public void ShopBackButtonOn()
    {
        AreaBackImage1.gameObject.SetActive(true);
        MainUIObj.SetActive(true);
        MainAnimeObj.SetActive(true);
        PlayerAnimeObj.SetActive(true);
        ShopMSc.gameObject.SetActive(false);
        AnimaSMSc.ReDrawAnimaScroll();
        ShowDialog();
    }

    /// <summary>
    /// Locks the buttons until DougaNGDialogCallBack runs.
    /// </summary>
    void DougaNGDialog()
    {
        ButtonLock = true;
        AdMSc.HideCustomBanner();

        GameObject TmpPopupObj;
        PopupScript TmpPopupSc;
        TmpPopupObj = Instantiate(PreMini1ButtonDialog, DialogCanvasObj.transform);
        TmpPopupSc = TmpPopupObj.GetComponent<PopupScript>();
        TmpPopupSc.SetButtonCallBack(DougaNGDialogCallBack);
        TmpPopupSc.SetTitle("通讯异常");
        TmpPopupSc.SetSetumei("通讯异常。\n请确认通讯状态。", 32.0f);

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpPopupSc.Button0);
    }

    void DougaNGDialogCallBack(int kind)
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        PrezentAnimeObj.SetActive(true);
        PrezentObj.SetActive(true);
        LineObj.SetActive(false);
        LineAnimeObj.SetActive(false);

        // The unlock comes before ShowDialog, so a pop-up it opens keeps its lock.
        ButtonLock = false;

        ShowDialog();
    }

    /// <summary>
    /// Locks the buttons so a second press cannot start another scene load, and saves the chosen
    /// anima before leaving.
    /// </summary>
    public void AreaButtonOn()
    {
        if(CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        ButtonLock = true;

        PDataMSc.GameData.SelectAnima = AnimaSMSc.GetSelectAnima();
        PDataMSc.SaveData();

        StartCoroutine(ChangeGameGamen("AreaSelectScene"));
    }

    /// <summary>
    /// The buttons are not locked here; the shop view covers the result UI until ShopBackButtonOn
    /// restores it.
    /// </summary>
    public void ShopButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        AdMSc.HideCustomBanner();

        AreaBackImage1.gameObject.SetActive(false);
        MainUIObj.SetActive(false);
        MainAnimeObj.SetActive(false);
        PlayerAnimeObj.SetActive(false);
        ShopMSc.gameObject.SetActive(true);
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(ShopMSc.BackButtonOn);
    }

    public void ItemButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        AdMSc.HideCustomBanner();

        // Clears the new-item badge before the item view opens.
        PDataMSc.ClearNewBade(NewItemImageObj);

        AreaBackImage1.gameObject.SetActive(false);
        MainUIObj.SetActive(false);
        MainAnimeObj.SetActive(false);
        PlayerAnimeObj.SetActive(false);
        ItemVSc.gameObject.SetActive(true);
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(ItemVSc.BackButtonOn);

        // With NotOsusumeFlg set, the item view opens on the S5 tab instead of OSUSUME.
        if (PDataMSc.GameData.NotOsusumeFlg)
        {
            ItemVSc.ChangeTab(EN_ITEM_TAB.S5);
        }
        else
        {
            ItemVSc.ChangeTab(EN_ITEM_TAB.OSUSUME);
        }
    }


    public void PrezentButtonOn()
    {
        if (CheckButton())
        {
            return;
        }
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        StartPresentDialogDraw();
    }

    public void LineButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        AdMSc.HideCustomBanner();
        // Any exception from joining the group is caught and only logged.
        try
        {
            GWCoreUtils.JoinQQGroup();
        }
        catch
        {
            Debug.Log("no qq");
        }
    }

    public void AsobikataButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        // Stays locked until the how-to calls AsobikataCallBack.
        ButtonLock = true;
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        AdMSc.HideCustomBanner();

        GameObject TmpHelpObj;
        AsobikataScript TmpHsc;
        TmpHelpObj = Instantiate(PreHowToDialog, DialogCanvasObj.transform);
        TmpHsc = TmpHelpObj.GetComponent<AsobikataScript>();
                        
        TmpHsc.SetCallBackFunc(AsobikataCallBack);

        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = new System.Action(TmpHsc.CloseButtonOn);
    }

    /// <summary>
    /// Opens the information webview without locking the buttons or playing a sound effect.
    /// </summary>
    public void SpecialButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        string bundleID = GameConsts.BUNDLE_ID;
        com.norriria.gameworks.webview.SimpleWebview.ShowWebviewInformation(bundleID, com.norriria.gameworks.SingletonMono<com.norriria.gameworks.GameworksTrackerMgr>.Instance.GetChannelID(), Application.platform, () => { });
    }

    /// <summary>
    /// Same flow as AreaButtonOn, but it reloads MainScene to play again.
    /// </summary>
    public void RetryButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        ButtonLock = true;

        PDataMSc.GameData.SelectAnima = AnimaSMSc.GetSelectAnima();
        PDataMSc.SaveData();

        StartCoroutine(ChangeGameGamen("MainScene"));
    }

    public void NewAreaButtonOn()
    {
        if (CheckButton())
        {
            return;
        }

        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

        ButtonLock = true;

        PDataMSc.GameData.SelectAnima = AnimaSMSc.GetSelectAnima();

        PDataMSc.SaveData();

        StartCoroutine(ChangeGameGamen("AreaSelectScene"));
    }

    /// <summary>
    /// Ends the lock set in Start once the fade-in from black has finished.
    /// </summary>
    void FadeOutEnd(int ti)
    {
        ButtonLock = false;
        FadeSc.gameObject.SetActive(false);
    }

    /// <summary>
    /// Fades to black, frees unused assets and memory, then loads the scene with activation held
    /// back until loading is nearly done.
    /// </summary>
    IEnumerator ChangeGameGamen(string scene_name)
    {
        AdMSc.HideCustomBanner();
        FadeSc.gameObject.SetActive(true);
        FadeSc.FadeBlack(FadeBlackCallBack);
        Resources.UnloadUnusedAssets();
        GC.Collect();
        GC.WaitForPendingFinalizers();
        GC.Collect();
        Async = SceneManager.LoadSceneAsync(scene_name);
        // With activation held back, Unity stops progress at 0.9, so the loop waits for 0.899
        // rather than 1.
        Async.allowSceneActivation = false;

        while (Async.progress < 0.899f)
        {
            // WaitForSeconds(0) yields for at least one frame before progress is checked again.
            yield return new WaitForSeconds(0);
        }

        Async.allowSceneActivation = true;
    }

    private void FadeBlackCallBack(int fout)
    {

    }
    #endregion
}
