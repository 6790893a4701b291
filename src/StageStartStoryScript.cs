/*
 * Plays numbered story scenes as typewriter text over a range of story numbers, and also runs the
 * scripted item tutorial for story 3. A manager instantiates it and calls SetStoryData, which runs
 * after Awake has loaded the tables and before Start. Because of that order, Start's first
 * SetTutorialData call already sees the chosen story. Update reveals one character every 0.05 s of
 * unscaled time, and taps, skip and tutorial buttons all go through TachFunc. TachFunc either
 * finishes the current line or moves on to the next line, the story's images, the next story, or
 * the end, where it calls StoryEnd on the parent's manager and destroys this object.
 */
using System.Text;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using DG.Tweening;

public class StageStartStoryScript : MonoBehaviour
{
    public TextMeshProUGUI TextMesh;        // テキスト表示用
    public GameObject TouchLabelObj;        // 「画面をタッチしてください」

    /// <summary>
    /// True once a line is fully shown; TachFunc then advances instead of finishing the line.
    /// </summary>
    private bool TouchOnFlg;                // タッチ操作が可能な状態か
    /// <summary>
    /// Set when the last story ends; OnTap and TypeEffectEnd then do nothing.
    /// </summary>
    private bool EndFlg;

    /// <summary>
    /// Line index within the current story; 99 marks a skip to the end of the story's text.
    /// </summary>
    private int SetumeiNo = 0;              // 説明文番号
    private int ViewClearNo = 0;            // 表示中のストーリー番号
    /// <summary>
    /// Exclusive end: with sno 5 and eno 7, stories 5 and 6 are played.
    /// </summary>
    private int EndClearNo = 0;             // 終了するストーリー番号

    private GameObject OyaManagerObj;       // 親のマネージャーオブジェクト

    private bool BattleSceneFlg = false;    // バトルシーン時に呼ばれたらtrue

    private GTextDataScript GTextDataSc;    // テキストなどのデータスクリプト

    private bool TypeEffectFlg = false;     // タイプエフェクトが再生中ならtrue


    /// <summary>
    /// Column into this story's row of the image table; each tap after the text shows the next
    /// image until a -1 entry.
    /// </summary>
    private int ImageNo = 0;                // 表示用の画像番号
    private int FinishMojiNum;              // 設定している説明文の文字数

    private int TypeMojiCt;         // 一文字ずつ表示するのでカーソル位置を知るためのカウント
    private float TypeMojiTimeCt;   // 一文字ずつ表示する間隔カウント

    /// <summary>
    /// SB_b holds the revealed prefix, SB_c the rest, and SB_d the rest with transparency reapplied
    /// after each tag.
    /// </summary>
    private StringBuilder SB_b;     // 表示用ストリングビルダー
    private StringBuilder SB_c;     // 表示用ストリングビルダー
    private StringBuilder SB_d;     // 表示用ストリングビルダー

    public GameObject SkipObj;      // スキップボタン

    /// <summary>
    /// Indexed by SetumeiNo in story 3 only, so that story's text must have no more than 24 lines.
    /// </summary>
    private EN_RESULT_TUTORIAL_KIND[] TouchKind;        // タッチして来た際の分岐設定用

    // チュートリアル用のオブジェクトデータ
    [SerializeField]            // チュートリアル時背景暗く
    private Image BackImage;            // 背景半透明
    public GameObject BackImageObj;             // 透明背景タッチ用

    [SerializeField]            // アイテムボタン指示
    private GameObject ItemObj;     // アイテムボタン

    [SerializeField]            // アイテム育成タブ指示
    private GameObject Tab1MaskObj; // 育成Tab1

    [SerializeField]            // アイテムかけらタブ指示
    private GameObject KakeraMaskObj; // かけらtab

    [SerializeField]            // かけらup
    private GameObject PreKakeraUpObj;  // かけらup用ボタン

    [SerializeField]            // 鍛える指示
    private GameObject KyoukaItemObj;   // 鍛えるボタン

    [SerializeField]            // 購入指示
    private GameObject BuyItemObj;   // 購入ボタン

    [SerializeField]            // ボタン指示
    private GameObject BackMaskObj;   // ボタン

    [SerializeField]            // 画像生成先の親オブジェクト
    private GameObject OyaObj;

    private GameObject ViewTutoImageObj;    // 生成 チュートリアル画像オブジェクト

    [SerializeField]            // ストーリー画像プレハブ
    private GameObject PreStoryImageObj;     // ビュー用画像

    private int ImageViewNo;                // 今回表示に使う画像番号



    // ボスBGMを再生するストーリー番号
    private int[] BossBGMNo;

    [SerializeField]            // かけら演出の表示位置
    private GameObject RightUpObj;                  // 表示場所用

    private void Awake()
    {
        GTextDataSc = SingletonMonoBehaviour<GTextDataScript>.Instance;
        BattleSceneFlg = false;

        // Story numbers that switch to boss music; 57 and 60 are handled separately in
        // StartStoryBGM.
        BossBGMNo = new int[] {
            29, 30, 45, 55, 56, 59
        };

        // チュートリアルでのボタン判定項目
        TouchKind = new EN_RESULT_TUTORIAL_KIND[] {
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 0
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 1
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 2
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 3
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 4
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 5
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 6
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 7
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 8
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 9
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 10
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 11
            EN_RESULT_TUTORIAL_KIND.TAP_TUTO_START, // 12
            EN_RESULT_TUTORIAL_KIND.TAP_ITEMBUTTON, // 13
            EN_RESULT_TUTORIAL_KIND.TAP_TAB1,       // 14
            EN_RESULT_TUTORIAL_KIND.TAP_KAKERA_MASK, // 15
            EN_RESULT_TUTORIAL_KIND.TAP_KAKERA_UP,  // 16
            EN_RESULT_TUTORIAL_KIND.TAP_KYOUKA,     // 17
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 18
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 19
            EN_RESULT_TUTORIAL_KIND.TAP_BUY,        // 20
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 21
            EN_RESULT_TUTORIAL_KIND.TAP_NEXT,       // 22
            EN_RESULT_TUTORIAL_KIND.TAP_MODORU,     // 23

        };

    }

    // Use this for initialization
    void Start()
    {
        // 文字列表示用ストリングビルダー
        SB_b = new StringBuilder();
        SB_c = new StringBuilder();
        SB_d = new StringBuilder();

        SetumeiNo = 0;      // 説明番号
        ImageNo = 0;        // 固有画像表示番号
        EndFlg = false;

        TouchOnFlg = false;
        TypeEffectFlg = false;
        SetTutorialData();
    }

    // Update is called once per frame
    void Update()
    {

        if (TypeEffectFlg)
        {
            // Uses unscaled time so the text keeps typing when the time scale changes.
            TypeMojiTimeCt -= Time.unscaledDeltaTime;
            // When the cursor sits on '<', it moves to the matching '>' so a rich-text tag is
            // revealed in one step. Tracing "ab<b>c</b>", the ticks show "a", then "ab", then
            // "ab<b>" with the cursor jumping from 2 to 5, then "ab<b>c".
            if (TypeMojiTimeCt <= 0.0f)
            {

                // 0.05秒に一回入る
                string _txt = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);

                // 現在表示されている文字の最後の文字「TypeMojiCt」が「<」かどうか
                if (_txt[TypeMojiCt] == '<')
                {
                    // 終端の文字までループ
                    for (int i = TypeMojiCt + 1; i < FinishMojiNum; i++)
                    {
                        // 1こづつカウント
                        TypeMojiCt++;

                        // 「＞」が見つかったら終了
                        if (_txt[i] == '>')
                        {
                            break;
                        }
                    }
                }

                // 文字の数カウントを+1
                TypeMojiCt++;

                // Each tick rebuilds both parts from the full text, so the cursor is the only
                // progress state.
                SB_b.Length = 0;
                SB_b.Append(_txt.Substring(0, TypeMojiCt));
                SB_c.Length = 0;
                SB_c.Append(_txt.Substring(TypeMojiCt));

                // string.Empty = ""
                if (SB_c.ToString() == string.Empty)
                {
                    // Nothing is left to hide, so the whole text is shown opaque and the line
                    // ends.
                    TextMesh.text = "<alpha=#FF>" + SB_b;
                    TypeEffectEnd();
                }
                else
                {

                    // リッチテキスト用の判定
                    SB_d.Length = 0;
                    // Reinserts the transparent alpha after every '>' in the hidden part, so
                    // hidden characters after a tag stay transparent.
                    for (int i = 0; i < SB_c.Length; i++)
                    {
                        SB_d.Append(SB_c[i]);
                        if (SB_c[i] == '>')
                        {
                            SB_d.Append("<alpha=#00>");
                        }
                    }

                    // 未表示部分は透明にして表示
                    TextMesh.text = "<alpha=#FF>" + SB_b + "<alpha=#00>" + SB_d;

                    // Adds to the leftover time instead of resetting it, so a long frame carries
                    // over, though at most one character is revealed per frame.
                    TypeMojiTimeCt += 0.05f;
                }

            }
        }
    }

    // 表示に使う画像番号を設定
    private void SetImageViewNo(int sno)
    {
        // Leaves -1 when sno has no image row; if sno appears more than once, the last index wins.
        ImageViewNo = -1;

        // 今回表示に使う画像かどうか
        for (int i = 0; i < GTextDataSc.TutoStoryStageNo.Length; i++)
        {
            if (GTextDataSc.TutoStoryStageNo[i] == sno)
            {
                ImageViewNo = i;
            }
        }

    }

    // マネージャーが使用
    public bool SetStoryData(int sno, int eno, GameObject oya_obj, bool bflg = true)
    {
        // Chooses which parent manager type receives StoryEnd.
        BattleSceneFlg = bflg;

        SetImageViewNo(sno);

        // ステージの解放と、チュートリアル状態の判定
        if (sno > SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.StageClearNo                 // ステージの解放
            || SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.TutorialSt == 0)
        {
            // Only plays when sno is beyond the cleared stage or the tutorial state is 0. For
            // example, with StageClearNo 5, sno 6 plays, while sno 5 returns false with nothing
            // set up.
            OyaManagerObj = oya_obj;
            ViewClearNo = sno;
            EndClearNo = eno;

            SkipObj.SetActive(true);
            // BGM is chosen only here, so later stories in the same range keep this track.
            StartStoryBGM();
            return true;
        }
        else
        {
            return false;
        }
    }


    // ストーリー演出用のBGM再生
    private void StartStoryBGM()
    {
        // Story 57 gets the opening track, and 60 and the listed boss numbers get the boss track,
        // each at volume 0.25. Any other story plays the story track without changing the volume.
        if (ViewClearNo == 57)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
            SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.25f);
        }
        else if (ViewClearNo == 60)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_BOSS);
            SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.25f);
        }
        else
        {
            // bossBGM再生
            for (int i = 0; i < BossBGMNo.Length; i++)
            {
                if (ViewClearNo == BossBGMNo[i])
                {
                    SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_BOSS);
                    SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.25f);
                    return;
                }
            }
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_STORY);
        }

    }

    private void SetTutorialData()
    {
        TextMesh.text = string.Empty;                   // テキストの中身をなしに
        TouchLabelObj.SetActive(false);                 // タッチラベル非表示
        TypeEffectFlg = true;           // 開始フラグON

        TypeMojiCt = 0;                     // 頭から          
        // The first character appears after 0.05 s.
        TypeMojiTimeCt = 0.05f;               // 0.05 秒待つ

        string _text = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);

        // Update's tag scan stops at this length.
        FinishMojiNum = _text.Length;        // 文字の終端文字を取得


        // チュートリアルの場合はオブジェクトを表示！
        if (ViewClearNo == 3)
        {
            // タッチでの設定があるかどうか
            if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_TUTO_START)
            {
                // Darkens the background to black at 0.78 alpha and hides skip, so the interactive
                // part cannot be skipped. The back button then advances like a tap.
                BackImage.color = new UnityEngine.Color(0.0f, 0.0f, 0.0f, 0.78f);
                SkipObj.SetActive(false);

                // 戻る有効
                SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = OnTap;
            }
            // 指定アイテムボタンだけ見せる
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_ITEMBUTTON)
            {
                ItemObj.SetActive(true);

            }
            // 指定タブだけ見せる
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_TAB1)
            {

                Tab1MaskObj.SetActive(true);
                BackImageObj.SetActive(false);

                // 戻る有効
                SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = OnTap;
            }
            // かけらタブもじゃ
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_KAKERA_MASK)
            {

                KakeraMaskObj.SetActive(true);
                BackImageObj.SetActive(false);
            }
            // 手動かけら報酬
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_KAKERA_UP)
            {
                // Spawns the shard effect at RightUpObj and grants 11 shards, which cover the 1
                // spent in TutoKyoukaButtonOn and the 10 spent in TutoBuyButtonOn. The parent must
                // carry a ResultManagerScript for the redraw.
                GameObject _obj = Instantiate(PreKakeraUpObj, gameObject.transform);
                _obj.transform.position = RightUpObj.transform.position;

                // かけらをチュートリアル用に増やす
                SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ChTicket(11);

                // 育成画面にも反映(共通で使用できるのはマネージャー関数経由のリザルトマネージャーです)
                OyaManagerObj.GetComponent<ResultManagerScript>().DrawTicket();

                SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_CHIRIN);
            }
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_KYOUKA)
            {
                // 手動アイテムの強化を見せる
                BackImageObj.SetActive(true);
                KyoukaItemObj.SetActive(true);
                // Moves the text down, clear of the button; TutoKyoukaButtonOn puts it back at the
                // origin.
                TextMesh.gameObject.transform.localPosition = new Vector3(0, -400.0f);
            }
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_BUY)
            {
                BackImageObj.SetActive(true);
                BuyItemObj.SetActive(true);
                // Same text shift as the upgrade step; TutoBuyButtonOn restores the position.
                TextMesh.gameObject.transform.localPosition = new Vector3(0, -400.0f);
            }
            else if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_MODORU)
            {
                BackMaskObj.SetActive(true);
                BackImageObj.SetActive(false);
            }

        }

    }

    public void ItemButtonOn()
    {
        // Tutorial buttons act only after the line is fully shown or tapped through.
        if (TouchOnFlg)
        {
            // The parent runs the real item button action before the tutorial advances.
            OyaManagerObj.GetComponent<ResultManagerScript>().ItemButtonOn();

            TachFunc();
            ItemObj.SetActive(false);
        }
    }

    public void Tab1ButtonOn()
    {
        if (TouchOnFlg)
        {
            OyaManagerObj.GetComponent<ResultManagerScript>().ItemVSc.ChangeTab(EN_ITEM_TAB.S1);

            TachFunc();
            Tab1MaskObj.SetActive(false);

            // TachFunc cleared TouchOnFlg while loading the next line; setting it again lets that
            // line's button respond before its typing finishes.
            TouchOnFlg = true;
        }
    }

    public void KakeraMaskButtonOn()
    {
        if (TouchOnFlg)
        {
            if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_KAKERA_UP)
            {
                KakeraMaskObj.SetActive(false);
            }
            TachFunc();
        }
    }

    public void TutoKyoukaButtonOn()
    {
        if (TouchOnFlg)
        {
            ItemViewScript _sc = OyaManagerObj.GetComponent<ResultManagerScript>().ItemVSc;

            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ITEM_LEVELUP);

            // Performs a real upgrade of EN_ATK_UP1 and spends 1 shard, then redraws the items and
            // the shard count.
            _sc.DrawUpgrade(KyoukaItemObj.transform.position);          // 親スクリプトに演出要望

            // 処理部分
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.AddItemData(EN_ITEM_KIND.EN_ATK_UP1, false, 0);     // レベルアップ処理

            // かけらを減らす
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ChTicket(-1);
            _sc.DrawItems();

            _sc.DrawTicketNum();   // かけら減る


            KyoukaItemObj.SetActive(false);
            BackImageObj.SetActive(true);

            TachFunc();
            TouchOnFlg = true;
            TextMesh.gameObject.transform.localPosition = new Vector3(0, 0, 0);

        }
    }

    public void TutoBuyButtonOn()
    {
        if (TouchOnFlg)
        {
            ItemViewScript _sc = OyaManagerObj.GetComponent<ResultManagerScript>().ItemVSc;

            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ITEM_LEVELUP);

            // 購入時演出
            _sc.DrawBuyAnime();

            // 処理部分
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.AddItemData(EN_ITEM_KIND.EN_ANIMA_ATK_UP1, false, 0); // レベルアップ処理

            // かけらを減らす
            SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ChTicket(-10);
            // The purchase costs 10 shards; the item list and the count are redrawn after the data
            // change.
            _sc.DrawItems();

            _sc.DrawTicketNum();   // かけら減る


            TextMesh.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            BuyItemObj.SetActive(false);
            BackImageObj.SetActive(true);

            TachFunc();
            TouchOnFlg = true;
        }
    }

    public void TutoModoruButtonOn()
    {
        if (TouchOnFlg)
        {
            // ボタンのロック解除と処理
            OyaManagerObj.GetComponent<ResultManagerScript>().ItemViewBackButtonOn(1);

            TachFunc();
        }
    }

    // チュートリアルでタッチ処理がある場合はTrue
    bool CheckTutorialTokushu()
    {
        // True only in story 3 on lines that wait for a specific button; on those lines the touch
        // prompt stays hidden after typing.
        if (ViewClearNo == 3)
        {
            if (TouchKind[SetumeiNo] != EN_RESULT_TUTORIAL_KIND.TAP_NEXT
                && TouchKind[SetumeiNo] != EN_RESULT_TUTORIAL_KIND.TAP_TUTO_START)
            {
                return true;
            }
        }
        return false;
    }


    // 透明背景タッチされた
    public void OnTap()
    {
        if (EndFlg)
        {
            return;
        }

        // On button lines a tap only finishes the typing and never advances; the matching tutorial
        // button does that.
        if (ViewClearNo == 3)       // チュートリアルの場合の処理
        {
            // 通常のタッチ
            if (TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_NEXT ||
            TouchKind[SetumeiNo] == EN_RESULT_TUTORIAL_KIND.TAP_TUTO_START)
            {
                TachFunc();
            }
            else
            {
                // 文字を送る動作中はスキップする
                if (TypeEffectFlg)
                {
                    TouchOnFlg = true;
                    TextMesh.text = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
                    TypeEffectFlg = false;
                    // 文字の再生がおわったら、特殊処理があるサインがでる
                    if (!CheckTutorialTokushu())
                    {
                        TouchLabelObj.SetActive(true);
                    }
                }
            }
        }
        else // 通常処理
        {
            TachFunc();
        }

    }

    /// <summary>
    /// With TouchOnFlg set it advances. Otherwise, while typing, it shows the whole line at once
    /// and enables advancing; in any other state it does nothing.
    /// </summary>
    private void TachFunc()
    {
        // タッチOK状態か？
        if (TouchOnFlg)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

            bool _nextFlg = false;

            // スキップされていない場合
            if (SetumeiNo < 99)
            {
                // 次に表示させるものは無いか
                if (string.IsNullOrEmpty(GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo + 1)))
                {
                    // An empty or null next line ends the story's text. A SetumeiNo of 99 or more
                    // comes from SkipButtonOn and ends the text at once.
                    _nextFlg = true;
                }
            }
            else
            {
                // 終わり
                _nextFlg = true;
                Debug.Log("next_flg = true");
            }


            // 次に表示させるものは無いか
            if (_nextFlg)
            {
                TouchOnFlg = false;
                TextMesh.enabled = false;
                bool _loopFlg = false;


                SkipObj.SetActive(false);

                // 画像を一応表示チェック　かつ　表示する画像があったら
                if (ImageViewNo >= 0 && GTextDataSc.TutoStoryNo[ImageViewNo, ImageNo] != -1)
                {
                    // 表示物がNull以外の場合は削除
                    if (ViewTutoImageObj != null)
                    {
                        Destroy(ViewTutoImageObj);
                    }

                    // Each tap after the text replaces the current image with the next one from
                    // the story's row, moving ImageNo until a -1 entry. Every row therefore needs
                    // a -1 before its end.
                    ViewTutoImageObj = Instantiate(PreStoryImageObj, OyaObj.transform);
                    ViewTutoImageObj.GetComponent<StoryTutoImageScript>().SetTutoImage(GTextDataSc.TutoStoryNo[ImageViewNo, ImageNo]);
                    TouchOnFlg = true;
                    TouchLabelObj.SetActive(true);

                    // 次の画像
                    ImageNo++;
                    _loopFlg = true;


                }


                // 画像表示がなかった場合は次のストーリーへ
                if (!_loopFlg)
                {
                    // With no image left, moves to the next story number.
                    ViewClearNo++;
                    if (ViewClearNo >= EndClearNo)
                    {
                        // EndFlg blocks further taps during the 0.05 s before this object is
                        // destroyed.
                        EndFlg = true;
                        // バトルシーン使用か
                        if (BattleSceneFlg)
                        {
                            OyaManagerObj.GetComponent<RunManagerScript>().StoryEnd();
                        }
                        else
                        {
                            OyaManagerObj.GetComponent<ResultManagerScript>().StoryEnd();
                        }
                        Destroy(gameObject, 0.05f);
                    }
                    else
                    {
                        // 表示物があったら削除
                        if (ViewTutoImageObj != null)
                        {
                            Destroy(ViewTutoImageObj);
                        }
                        SkipObj.SetActive(true);
                        TextMesh.enabled = true;
                        // Resets the line and image counters and looks up the new story's image
                        // row before typing its first line.
                        ImageNo = 0;
                        TouchOnFlg = false;
                        SetumeiNo = 0;


                        // 使っている場合は画像も…
                        SetImageViewNo(ViewClearNo);
                        SetTutorialData();
                    }

                }

            }
            else
            {

                TouchOnFlg = false;
                SetumeiNo++;

                // エピローグの場合、30番でBGMフェードアウト、32番で最初のBGMを再生してフェードイン
                if (ViewClearNo == 60)
                {
                    if (SetumeiNo == 30)
                    {
                        SingletonMonoBehaviour<SoundManager>.Instance.BGMFadeOut(1.0f);
                    }
                    else if (SetumeiNo == 32)
                    {
                        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
                        SingletonMonoBehaviour<SoundManager>.Instance.BGMFadeIn(3.0f);
                    }
                }

                SetTutorialData();

            }

        }
        else if (TypeEffectFlg)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK);

            // Finishes the line at once: the plain text replaces the partly transparent text, and
            // the next tap advances.
            TouchOnFlg = true;
            TextMesh.text = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
            TypeEffectFlg = false;

            // 文字の再生がおわったら、特殊処理があるサインがでる
            if (!CheckTutorialTokushu())
            {
                TouchLabelObj.SetActive(true);
            }

        }
    }

    // タイプエフェクト終了
    public void TypeEffectEnd()
    {
        // Called by Update when the last character appears; after EndFlg it does nothing.
        if (EndFlg)
        {
            return;
        }

        TouchOnFlg = true;
        // 文字の再生がおわったら、特殊処理があるサインがでる
        if (!CheckTutorialTokushu())
        {
            TouchLabelObj.SetActive(true);
        }

        TypeEffectFlg = false;
    }


    // スキップを押した場合
    public void SkipButtonOn()
    {
        // Finishing the typing first sets TouchOnFlg, so the TachFunc call below advances rather
        // than only finishing the line.
        if (TypeEffectFlg)
        {
            TouchOnFlg = true;
            TextMesh.text = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
            TypeEffectFlg = false;

            // 文字の再生がおわったら、特殊処理があるサインがでる
            if (!CheckTutorialTokushu())
            {
                TouchLabelObj.SetActive(true);
            }
        }

        // 3ストーリーの場合は
        if (ViewClearNo == 3)
        {
            SetumeiNo = 11;
        }
        else
        {
            SetumeiNo = 99;
        }

        SkipObj.SetActive(false);
        TachFunc();
    }
}
