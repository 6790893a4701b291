/*
 * Keeps one instance across scenes, routes the Android back key through a swappable
 * BackButtonAction, submits scores to an NCMB HighScore class and opens a web view overlay.
 * SendRank creates the player's record on first use and otherwise overwrites it when a new best is
 * due, then counts higher scores to store the player's rank and best rank. WebKoukokuView pauses
 * the game by setting timeScale to 0 after a series of checks, and DialogCallBack points the back
 * key at whichever scene's menu is open.
 */
using System;
using UnityEngine;
using NCMB;
using UnityEngine.SocialPlatforms;

public class GameManagerScript : SingletonMonoBehaviour<GameManagerScript>
{
    private PlayerDataManagerScript PDataMSc;

    public bool DebugDougaFlg;
    public bool Deb_KoukokuFlg;
    public bool DebugFlg;

    public bool Deb_Lv_Flg;
    public int Deb_PlayerLv;
    public int Deb_AnimaLv;
    public bool Deb_SetAnimaFlg;
    public EN_ANIMA_KIND Deb_SetAnimaKind = EN_ANIMA_KIND.EN_NORMAL_LV1;

    public bool Deb_Item_Flg;
    public EN_ITEM_KIND Deb_Item;
    public int Deb_ItemNum;

    public bool Deb_AllItem_Flg;
    public int Deb_AllItem_Num;

    public bool Deb_Ticket_Flg;
    public int Deb_Ticket_Num;

    public bool Deb_ClearStageFlg;
    public int Deb_ClearStage;
    public int Deb_TutorialSt;

    [HideInInspector]
    public bool RakutenErrFlg;
    public GameObject NiftySettingObj;

    [HideInInspector]
    public bool GameCenterOn;
    [HideInInspector]
    public Action BackButtonAction;

    public GameObject PreWebViewObj;
    [HideInInspector]
    public bool FadeOnOff;

   // Use this for initialization
    void Awake()
    {
        // A duplicate created by loading a scene again destroys its whole GameObject, keeping the
        // first instance.
        if (this != SingletonMonoBehaviour<GameManagerScript>.Instance)
        {
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this);

        Debug.unityLogger.logEnabled = true;  //デバッグ出力する


        GameCenterOn = false;

        if(DebugFlg)
        {
            Debug.LogError("デバッグモードで出してるよ。絶対本番で出さないこと");
        }

    }

    // Use this for initialization
    void Start()
    {
        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;

        if (CheckNetwork())
        {
            CheckRankingSignIn();
        }

        // Renamed to NCMBSettings, dropping the (Clone) suffix that Instantiate adds.
        GameObject niftysetting = Instantiate(NiftySettingObj);
        niftysetting.name = "NCMBSettings";

        // Until a scene assigns its own action, the Android back key quits the app.
        BackButtonAction = ApplicationQuit;     //ループしたばあい、最初の画面でバックボタン押したらアプリ終了とするのをデフォルトにする

    }

    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                // A null action makes the back key do nothing.
                if (BackButtonAction != null)
                {
                    BackButtonAction();
                }
            }
        }
    }
    public void SetBackButtonApplicationQuit()
    {
        BackButtonAction = ApplicationQuit;     //ループしたばあい、最初の画面でバックボタン押したらアプリ終了とするのをデフォルトにする
    }



    private void ApplicationQuit()
    {
        Application.Quit();
    }

    public bool CheckNetwork()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            //ネットワークに接続できない
            return false;
        }

        //ネットワークに接続可能
        return true;
    }

    //サインイン
    public void CheckRankingSignIn()
    {

    }

    /// <summary>
    /// 認証実行（前回認証失敗時にも再実行）
    /// </summary>
    /// <returns></returns>
    private bool AuthIfNeeded()
    {
        // Returns true when sign-in was requested because GameCenterOn was false, false otherwise.
        if (!GameCenterOn)
        {
            //認証実行
            CheckRankingSignIn();
            return true;
        }
        return false;
    }

    //認証結果
    public void AuthCallBack(bool success)
    {
        if (success)
        {
            GameCenterOn = true;

            //ランキングに登録する
            SendRank(0);

        }
        else
        {
            GameCenterOn = false;

        }
    }

    public void ViewRank()
    {

    }


    public void SendRank(Int64 score)
    {
        // RankUpFlg is cleared first and is set again only by the count callback when the rank
        // beats BestRankingNum.
        PDataMSc.RankUpFlg = false;

        bool kousinFlg = false;

        //まだランキングへの登録がない場合
        if (string.IsNullOrEmpty(PDataMSc.GameData.RankingID))
        {
            // On first submission the name is the local time as yyMMddhhmmssfff, with 12-hour hh,
            // plus a random number from 0 to 9999.
            DateTime nowDate = DateTime.Now;
            PDataMSc.GameData.RankingName = nowDate.ToString("yyMMddhhmmssfff") + UnityEngine.Random.Range(0, 10000).ToString();

            //スコア登録
            NCMBObject HighScore = new NCMBObject("HighScore");
            HighScore["Name"] = PDataMSc.GameData.RankingName;
            HighScore["Score"] = score;


            // The ID is stored and saved only in the success callback, so a failed save leaves
            // RankingID empty and the next call creates a new record.
            HighScore.SaveAsync((NCMBException e) =>
            {
                if (e != null)
                {
                    //エラー処理
                    Debug.Log("エラーobj.ObjectId");
                }
                else
                {
                    //成功時の処理

                    PDataMSc.GameData.RankingID = HighScore.ObjectId;
                    PDataMSc.SaveData();

                }
            });

            kousinFlg = true;

        }
        //過去最高スコア更新時
        else if (PDataMSc.KonkaiPoint >= PDataMSc.GameData.MaxPoint || PDataMSc.GameData.Ranking == 0)
        {
            // An existing record is overwritten by ObjectId when KonkaiPoint is at least MaxPoint
            // or no rank is stored yet; the result of this save is not checked.
            NCMBObject HighScore = new NCMBObject("HighScore");
            HighScore.ObjectId = PDataMSc.GameData.RankingID;
            HighScore["Name"] = PDataMSc.GameData.RankingName;
            HighScore["Score"] = score;
            HighScore.SaveAsync();

            kousinFlg = true;
        }


        // The rank is recounted while it is below 20, which includes 0, or whenever a record was
        // just written.
        if (PDataMSc.GameData.Ranking < 20 || kousinFlg)
        {

            NCMBQuery<NCMBObject> query = new NCMBQuery<NCMBObject>("HighScore");
            // The rank is one plus the count of scores strictly above MaxPoint, so ties share the
            // better rank; e.g. 4 higher scores give rank 5.
            query.WhereGreaterThan("Score", PDataMSc.GameData.MaxPoint);

            //件数取得
            query.CountAsync((int count, NCMBException e) =>
            {
                if (e != null)
                {
                    //エラー処理
                }
                else
                {
                    //成功時の処理
                    if (count + 1 < PDataMSc.GameData.BestRankingNum)
                    {
                        // BestRankingNum only moves down; e.g. best 7 with count 4 becomes 5 and
                        // sets RankUpFlg.
                        PDataMSc.RankUpFlg = true;
                        PDataMSc.GameData.BestRankingNum = count + 1;
                    }
                    else
                    {
                        PDataMSc.RankUpFlg = false;
                    }
                    PDataMSc.GameData.Ranking = count + 1;
                    PDataMSc.RankingKousin = true;
                    PDataMSc.SaveData();

                }
            });


        }

    }

    void SendRankingCallback(bool result)
    {
        if (result)
        {
        }
    }

   

    public void GetRankingData()
    {

    }

    private void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Debug.Log("applicationWillResignActive or onPause");
        }
        else
        {
            Debug.Log("applicationDidBecomeActive or onResume");
        }
    }

    public void WebKoukokuView()
    {
        // Each early return leaves the game running: no network, no data, PlayCt 0, a paused run,
        // or WebWaitFlg, which is cleared so only that one call is skipped.
        if (!CheckNetwork())
        {
            return;
        }

        if (PDataMSc != null)
        {
                if(PDataMSc.GameData == null)
                {
                return;
                }

            if(PDataMSc.GameData.PlayCt == 0)
            {
                return;

            }

            if(PDataMSc.RunPauseFlg)
            {
                return;
            }

            if (PDataMSc.WebWaitFlg)
            {
                PDataMSc.WebWaitFlg = false;
                return;
            }
            if (PDataMSc.GameData != null)
            {
                GameObject dialogCanvas = GameObject.FindWithTag("DialogCanvasTag");
                if (dialogCanvas != null)
                {

                    GameObject fadeobj = GameObject.FindWithTag("FadeCanvasTag");
                    if (fadeobj != null)
                    {
                        // FadeOnOff records whether the fade canvas was active before it is
                        // hidden, and is false when there is none.
                        FadeOnOff = fadeobj.activeSelf;
                        fadeobj.SetActive(false);
                    }
                    else
                    {
                        FadeOnOff = false;
                    }

                    GameObject web = Instantiate(PreWebViewObj, dialogCanvas.transform);

                    // The web view gets AdManager's CustomBannerFlg, and the banner is hidden only
                    // when that flag is set.
                    if(SingletonMonoBehaviour<AdManager>.Instance.CustomBannerFlg)
                    {
                        web.GetComponent<WebViewScript>().CustomBannerFlg = true;
                        SingletonMonoBehaviour<AdManager>.Instance.HideCustomBanner();
                    }
                    else
                    {
                        web.GetComponent<WebViewScript>().CustomBannerFlg = false;

                    }

                    // Time stays frozen until other code restores timeScale; with no dialog canvas
                    // nothing is shown or paused.
                    Time.timeScale = 0.0f;
                }


            }
        }
    }

    public void DialogCallBack(int no)
    {
        // The scene is identified by which manager object exists, AreaSelectManager first, then
        // ResultManager; with neither, BackButtonAction keeps its value.
        GameObject areaselobj = GameObject.Find("AreaSelectManager");

        if(areaselobj != null)
        {
            AreaSelectManagerScript ssc = areaselobj.GetComponent<AreaSelectManagerScript>();

            if (ssc != null)
            {
                //ショップメニューが起動しているかどうかで既定のボタンのアクションが変わる
                if(ssc.ShopMSc.gameObject.activeSelf)
                {
            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = ssc.ShopMSc.BackButtonOn;
        }
        else
        {
            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = ssc.BackButtonOn;

                }
            }
            else
            {
               Debug.LogError("へんだよ");

            }

        }
        else
        {
            GameObject resultobj = GameObject.Find("ResultManager");
            if (resultobj != null)
            {
                ResultManagerScript rsc = resultobj.GetComponent<ResultManagerScript>();
                // As in the area-select branch, an open shop menu takes the back key.
                if (rsc.ShopMSc.gameObject.activeSelf)
                {
                    SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = rsc.ShopMSc.BackButtonOn;
                }
                else
                {
                    SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = rsc.AreaButtonOn;
                }
            }
        }
   }
}
