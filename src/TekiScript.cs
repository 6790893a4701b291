/*
 * Controls one enemy's life cycle: it enters, wanders, attacks, takes damage and dies with drops.
 * Awake builds the position and drop tables and finds scene objects by tag. The caller then must
 * call InitBaseTeki to attach the BaseTekiScript child, and after that InitTeki to set depth,
 * movement ranges, exp, food count, HP and an optional HP bar. The next Update while the game is
 * in RUN tweens the enemy to its base spot and enters IDLE, where timers trigger attacks through
 * AtkStart and tween completions chain PointMove. HP is a value plus an integer power-of-ten
 * scale; reaching zero runs DieFunc, which drops items and deactivates the object after 3 seconds.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour for one enemy; most methods dereference BaseTekiSc, so InitBaseTeki has to run
/// before InitTeki.
/// </summary>
[System.Serializable]
public class TekiScript : MonoBehaviour
{
    /// <summary>
    /// Points granted in DieFunc; in the endless-tower mode ReqMugenPoint may adjust the value
    /// first, and it is then cast to ulong.
    /// </summary>
    public long Point               = 100;
    /// <summary>
    /// Exp granted on death, set by SetExp as BaseExp × (1 + EXP_UP passive); for example BaseExp 5
    /// with a passive of 0.2 gives 6.
    /// </summary>
    private double GetExp = 0;
    public double BaseExp           = 5;
    public EN_BASETEKI_KIND BaseKind;

    /// <summary>
    /// Component on the child prefab instantiated by InitBaseTeki; it supplies move pattern, enemy
    /// type, attack data, the attack point, colliders and visuals.
    /// </summary>
    private BaseTekiScript  BaseTekiSc;

    /// <summary>
    /// InitTeki overwrites MaxHp and MaxHpKeisuu through RunMSc.Seikika, and they are then the
    /// reference for the HP bar fraction.
    /// </summary>
    public double MaxHp;
    public int MaxHpKeisuu;

    /// <summary>
    /// Current HP as a value plus an integer scale; DamageKeisan treats a scale difference as a
    /// power of ten.
    /// </summary>
    private double      Hp;
    private int         HpKeisuu;

    /// <summary>
    /// Number of leading AtkData entries AtkStart may pick from; one more is allowed once
    /// MugenShuukai is at least 1, capped at AtkData.Length.
    /// </summary>
    public int          AtkPatarnNum    = 1;
    private float       BaseAtkKankaku;
    /// <summary>
    /// Base seconds between attack animation triggers; the first delay is drawn from 0.5–1.5× this
    /// value and each later one from 0.7–1.3×, so 2 gives 1.4–2.6 s.
    /// </summary>
    public float        TekiAtkKankaku  = 2;
    /// <summary>
    /// Countdown to the next AtkAnimePlayCoro call; it only runs in IDLE while not charging.
    /// </summary>
    [HideInInspector]
    public float        TekiAtkCt;
    /// <summary>
    /// Nothing in this class sets it above zero; once another component does, Update counts it down
    /// during IDLE or ATK and calls AtkStart when it reaches zero.
    /// </summary>
    [HideInInspector]
    public float        AtkWaitCt;

    /// <summary>
    /// Used as a tween duration in seconds, not a speed, so a larger value makes each wander hop
    /// slower; with MoveSpeedRandomFlg it varies by ±30%.
    /// </summary>
    public float        MoveSpeed       = 3;
    /// <summary>
    /// Delay in seconds before each wander hop starts; with MoveWaitRandomFlg it varies by ±30%.
    /// </summary>
    public float        MoveWait        = 1;
    public bool         MoveSpeedRandomFlg;
    public bool         MoveWaitRandomFlg;

    /// <summary>
    /// Cast to an int index into InitPos (13 entries) and BasePos (21 entries), so each value must
    /// stay within those ranges.
    /// </summary>
    public EN_TEKI_INIT_POS InitPosKind;
    public EN_TEKI_BASE_POS BasePosKind;

    [HideInInspector]
    public EN_TEKI_STATUS Teki_Status;

    /// <summary>
    /// Set from InitTeki's p_flg; when true, DieFunc drops one POWERUP item.
    /// </summary>
    private bool        PowerUpFlg;

    /// <summary>
    /// Parent for projectiles whose TekiTamaScript has AnimationViewFlg set; it is found by tag in
    /// Awake.
    /// </summary>
    private GameObject  TamaAnimeViewObj;

    /// <summary>
    /// When set, InitTeki creates an HP bar under the UI canvas, LateUpdate moves it to the enemy
    /// each frame, and DamageUketa updates it.
    /// </summary>
    public bool         HpBarFlg;
    private GameObject  UICanvasObj;
    private TekiHpSliderScript HpSliderSc;

    /// <summary>
    /// Added to the HP slider's local y after the bar is placed on the enemy.
    /// </summary>
    public float        HpBarYPos       = -1;

    /// <summary>
    /// Hit flash state: DamageUketa starts a 0.1 s flash, and Update ends it by restoring the mesh
    /// color.
    /// </summary>
    private bool            HitColorFlg;
    private float           HitColorCt;

    /// <summary>
    /// Once true, PointMove tweens toward the player's current position instead of wandering; it is
    /// set when the enemy drops below world y -2.5 outside a charge, and nothing here clears it.
    /// </summary>
    [HideInInspector]
    public bool         PlayerMoveFlg;
    private GameObject  PlayerObj;
    [HideInInspector]
    public RunManagerScript RunMSc;

    public GameObject   PreHpBar;


    //敵の初期位置
    private Vector3[]   InitPos;
    //敵の通常時位置
    private Vector3[]   BasePos;

    /// <summary>
    /// Entry (local) position taken from InitPos, with z replaced by Pos_z; InitTeki places the
    /// enemy here first.
    /// </summary>
    private Vector3     Init_Pos;

    /// <summary>
    /// Base (local) position taken from BasePos; the entry tween ends here and the wander ranges
    /// are centred on it.
    /// </summary>
    private Vector3     Start_Pos;
    /// <summary>
    /// Bounds for random wander targets, speeds and waits, filled in by SetMoveData; if the move
    /// pattern matches none of its groups, the position bounds keep their previous values (zero the
    /// first time).
    /// </summary>
    private float       Random_LX;
    private float       Random_RX;
    private float       Random_BY;
    private float       Random_TY;
    private float       Random_Speed_Min;
    private float       Random_Speed_Max;
    private float       Random_Wait_Min;
    private float       Random_Wait_Max;


    private bool        MoveYoyoFlg;

    /// <summary>
    /// Count of food items dropped on death, computed by SetEsaNum.
    /// </summary>
    private int         EsaNum;
    /// <summary>
    /// Both tables are indexed by (int)BaseTekiSc.TekiType, in the order given by the per-entry
    /// comments in Awake.
    /// </summary>
    private int[]       TekiExpNum;
    private int[]       TekiEsaNum;

    [HideInInspector]
    public bool         TaruHitFlg; //連撃ガード高精度化フラグ(樽型)
    [HideInInspector]
    public float        TaruHitKaijyo; //連撃ガード解除タイマー(樽型)

    [HideInInspector]
    public bool         SpHitFlg; //連撃ガード高精度化フラグ
    [HideInInspector]
    public float        SpHitKaijyo; //連撃ガード解除タイマー

    /// <summary>
    /// AtkStart sets it to the chosen attack's RenzokuAtkCt minus one when that count exceeds 1;
    /// this class does not read it.
    /// </summary>
    [HideInInspector]
    public int          RenzokuCt; //残り連撃数

    /// <summary>
    /// Local position a charge attack returns to.
    /// </summary>
    private Vector3 ModoruPos;
    /// <summary>
    /// True for the whole charge; while set, the attack countdown pauses and the below-screen chase
    /// check is skipped.
    /// </summary>
    private bool    MoveAtkFlg;

    /// <summary>
    /// Raised at the end of InitTeki and consumed by the next Update in RUN, which starts the entry
    /// tween only once.
    /// </summary>
    private bool    JyunbiOKFlg;

    /// <summary>
    /// Per-enemy depth from InitTeki's spawn number: no 0 gives z 5 and no 10 gives z 4.9, so each
    /// enemy gets its own layer.
    /// </summary>
    private float   Pos_z;

    /// <summary>
    /// When no ad effect is active, this decides whether DieFunc drops the single exp orb.
    /// </summary>
    private bool    ExpFlg;

    /// <summary>
    /// Holds only the wander tween; MoveStop kills it, and DOKill on the transform handles the
    /// entry, chase and charge tweens.
    /// </summary>
    private Tweener MoveTweener;
    /// <summary>
    /// Set by tween completions and consumed by Update, which calls PointMove on the next RUN
    /// frame; this chains wander hops one at a time and holds them while the game is not in RUN.
    /// </summary>
    private bool    MoveUpFlg;
    /// <summary>
    /// Ensures Update's game-over branch calls MoveStop once; the charge starters clear it after
    /// their own MoveStop.
    /// </summary>
    private bool    DoMoveStopFlg;

    //====================================
    //====================================
    //====================================
    private void Awake()
    {

        // Number of exp orbs dropped per enemy type in DieFunc's ad-effect branch.
        TekiExpNum = new int[]{
            1, // EN_TEKI_TYPE.BOSS_M
            2, // EN_TEKI_TYPE.BOSS_L
            8, // EN_TEKI_TYPE.NORMAL_S
            12, // EN_TEKI_TYPE.NORMAL_M
            8, // EN_TEKI_TYPE.NORMAL_TNOT_S
            12 // EN_TEKI_TYPE.NORMAL_TNOT_M
        };
        // Base food count per enemy type, added to InitTeki's esa_num in SetEsaNum.
        TekiEsaNum = new int[]{
            1, // EN_TEKI_TYPE.BOSS_M
            1, // EN_TEKI_TYPE.BOSS_L
            3, // EN_TEKI_TYPE.NORMAL_S
            6, // EN_TEKI_TYPE.NORMAL_M
            3, // EN_TEKI_TYPE.NORMAL_TNOT_S
            6 // EN_TEKI_TYPE.NORMAL_TNOT_M
        };

        // The seven columns from -2 to 2 in steps of about 2/3 are shared by both tables. InitPos
        // puts them on row y1 = 7 (indices 0–6) and adds side entries at x8/x9 = ∓5 on rows y2–y4
        // (indices 7–12). BasePos lays them out as a 7×3 grid on rows y2, y3 and y4 (indices
        // 0–20).
        float   x1 = -2f;
        float   x2 = -1.3333f;
        float   x3 = -0.6666f;

        float   x4 = 0f;

        float   x5 = 0.6666f;
        float   x6 = 1.3333f;
        float   x7 = 2f;

        float   y1 = 7f;

        float   x8 = -5f;
        float   y2 = 3f;
        float   y3 = 2f;
        float   y4 = 1f;

        float   x9 = 5f;


        //初期位置データ配列
        InitPos = new Vector3[] {
            new Vector3(x1,y1),
            new Vector3(x2,y1),
            new Vector3(x3,y1),

            new Vector3(x4,y1),

            new Vector3(x5,y1),
            new Vector3(x6,y1),
            new Vector3(x7,y1),

            new Vector3(x8, y2),
            new Vector3(x8, y3),
            new Vector3(x8, y4),

            new Vector3(x9, y2),
            new Vector3(x9, y3),
            new Vector3(x9, y4),
        };


        //通常時位置データ配列
        BasePos = new Vector3[] {
            new Vector3(x1,y2),
            new Vector3(x2,y2),
            new Vector3(x3,y2),

            new Vector3(x4,y2),

            new Vector3(x5,y2),
            new Vector3(x6,y2),
            new Vector3(x7,y2),

            new Vector3(x1,y3),
            new Vector3(x2,y3),
            new Vector3(x3,y3),

            new Vector3(x4,y3),

            new Vector3(x5,y3),
            new Vector3(x6,y3),
            new Vector3(x7,y3),

            new Vector3(x1,y4),
            new Vector3(x2,y4),
            new Vector3(x3,y4),

            new Vector3(x4,y4),

            new Vector3(x5,y4),
            new Vector3(x6,y4),
            new Vector3(x7,y4),
        };

        // FindWithTag returns null when no object has the tag; the RunManagerTag lookup below
        // calls GetComponent on the result, so that object has to exist before Awake.
        TamaAnimeViewObj = GameObject.FindWithTag("AnimeViewTag");

        // These are the Inspector values; InitTeki recomputes both after normalising MaxHp.
        Hp = MaxHp;
        HpKeisuu = MaxHpKeisuu;
        AtkWaitCt = 0;

        RenzokuCt = 0;

        HitColorFlg = false;
        HitColorCt  = 0;

        PowerUpFlg = false;

        TaruHitFlg = false;

        SpHitFlg = false;

        Teki_Status = EN_TEKI_STATUS.INIT;

        // The first delay uses a wider range than later ones; for TekiAtkKankaku 2 it falls
        // between 1 and 3 s, so enemies spawned together start attacking at different times.
        TekiAtkCt = Random.Range(TekiAtkKankaku * 0.5f, TekiAtkKankaku * 1.5f);

        UICanvasObj = GameObject.FindWithTag("UICanvasTag");
        PlayerObj = GameObject.FindWithTag("PlayerTag");

        RunMSc = GameObject.FindWithTag("RunManagerTag").GetComponent<RunManagerScript>();

        PlayerMoveFlg = false;

        MoveAtkFlg = false;

        JyunbiOKFlg = false;

        MoveUpFlg = false;

        DoMoveStopFlg = false;

    }
    //====================================
    //====================================
    private void Update()
    { 
        // All movement, attack and guard timers advance only while the game is in RUN; the hit
        // flash further down runs in any state.
        if(RunMSc.GameStatus == EN_GAME_STATUS.RUN) {
            if(JyunbiOKFlg) {
                // Entry tween from Init_Pos to Start_Pos over 0.8 s. The collider stays off until
                // it completes, so the enemy cannot be hit while entering. The completion switches
                // to IDLE, enables hits and starts the first wander hop.
                transform.DOLocalMove(Start_Pos, 0.8f).SetEase(Ease.OutBack).OnComplete(() => {
                    Teki_Status = EN_TEKI_STATUS.IDLE;
                    BaseTekiSc.ColliderOnOff(true);
                    PointMove();
                });
                JyunbiOKFlg = false;
                // Skips the timers for this frame; the enemy is still TOUJYOU during the tween, so
                // the IDLE-only timers would not run anyway.
                return;
            } else {

                if(Teki_Status == EN_TEKI_STATUS.IDLE && !MoveAtkFlg) {
                    TekiAtkCt -= Time.deltaTime;
                    if(TekiAtkCt <= 0) {
                        // The countdown only triggers the attack animation; projectiles come from
                        // AtkStart once AtkWaitCt runs out.
                        BaseTekiSc.AtkAnimePlayCoro();

                        TekiAtkCt = Random.Range(TekiAtkKankaku * 0.7f, TekiAtkKankaku * 1.3f);
                    }
                }

                if(Teki_Status == EN_TEKI_STATUS.IDLE || Teki_Status == EN_TEKI_STATUS.ATK) {
                    if(AtkWaitCt > 0) {
                        AtkWaitCt -= Time.deltaTime;
                        if(AtkWaitCt <= 0) {
                            AtkStart();
                        }
                    }
                }


                // Passing below world y -2.5 switches later PointMove calls to chasing the player;
                // charges are excluded because they dive to y -6 on purpose.
                if(!PlayerMoveFlg && !MoveAtkFlg) {
                    if(this.gameObject.transform.position.y < -2.5f)
                    {
                        PlayerMoveFlg = true;
                    }
                }

                // The flag is consumed here rather than in the tween callback, so the next hop
                // starts on the following frame.
                if(MoveUpFlg) {
                    PointMove();
                    MoveUpFlg = false;
                }

                // Both guard timers only count down while their flag is set, and the flag clears
                // once the timer reaches zero or below.
                if(TaruHitFlg) {
                    TaruHitKaijyo -= Time.deltaTime;
                    if(TaruHitKaijyo <= 0) {
                        TaruHitFlg = false;
                    }
                }

                if(SpHitFlg) {
                    SpHitKaijyo -= Time.deltaTime;
                    if(SpHitKaijyo <= 0) {
                        SpHitFlg = false;
                    }
                }
            }
        } else {
            // This relies on enum order: every status at or after GAMEOVER freezes movement,
            // and DoMoveStopFlg makes it happen once.
            if(RunMSc.GameStatus >= EN_GAME_STATUS.GAMEOVER && !DoMoveStopFlg) {
                MoveStop();
                DoMoveStopFlg = true;
            }
        }
        //ヒット点滅解除状態

        if(Teki_Status < EN_TEKI_STATUS.DIE && HitColorFlg) {
            // A flash is only ended while the enemy is alive; after death the mesh color is left
            // as it is for the fade.
            HitColorCt -= Time.deltaTime;
            if(HitColorCt <= 0) {
                BaseTekiSc.SetMeshColor(false);
                HitColorFlg = false;
                HitColorCt = 0;
            }
        }
    }
    //====================================
    //====================================
    private void LateUpdate()
    {
        // The bar is a child of the UI canvas, not of the enemy, so its position is copied every
        // frame after movement; copying stops at DIE, when DieFunc destroys the bar.
        if(HpBarFlg) {
            if(Teki_Status < EN_TEKI_STATUS.DIE) {
                if(HpSliderSc != null) {
                    if(this.gameObject != null) {
                        HpSliderSc.gameObject.transform.position = this.gameObject.transform.position;
                    }
                }
            }
        }
    }
    //====================================
    //====================================
    //初期位置と通常時位置と速度、待ち時間
    //移動の種類別に、ランダムの幅を設定
    //====================================
    private void SetMoveData()
    {
        // The Y-prefixed values are used as x half-widths and the others as y half-widths for the
        // S, M and L pattern groups.
        float S_Space = 0.2f;
        float M_Space = 0.4f;
        float L_Space = 0.8f;

        float YS_Space = 0.3f;
        float YM_Space = 0.6f;
        float YL_Space = 1f;

        // Out-of-range InitPosKind or BasePosKind values would index past the arrays.
        Init_Pos    = InitPos[(int)InitPosKind];
        Start_Pos   = BasePos[(int)BasePosKind];

        // Pos_z must already be set, which is why InitTeki assigns it before calling SetMoveData.
        Init_Pos.z = Pos_z;
        Start_Pos.z = Pos_z;

        // Example: BasePos 0 = (-2, 3) with MOVE_BASEPOS_RANDOM_S gives x from -2.3 to -1.7
        // (clamped to -2 below) and y from 2.8 to 3.2. The Yoyo variants keep y fixed at the base
        // row, so they only slide horizontally.
        if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_X_Yoyo_S ||
            BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_S) {
            Random_LX = Start_Pos.x - YS_Space;
            Random_RX = Start_Pos.x + YS_Space;

            if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_X_Yoyo_S)
            {
                Random_BY = Random_TY = Start_Pos.y;
            } else {
                Random_BY = Start_Pos.y - S_Space;
                Random_TY = Start_Pos.y + S_Space;
            }
        }

        if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_X_Yoyo_M ||
            BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_M)
        {
            Random_LX = Start_Pos.x - YM_Space;
            Random_RX = Start_Pos.x + YM_Space;

            if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_X_Yoyo_M)
            {
                Random_BY = Random_TY = Start_Pos.y;
            } else
            {
                Random_BY = Start_Pos.y - M_Space;
                Random_TY = Start_Pos.y + M_Space;
            }
        }

        if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_X_Yoyo_L ||
            BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_BASEPOS_RANDOM_L) {
            Random_LX = Start_Pos.x - YL_Space;
            Random_RX = Start_Pos.x + YL_Space;

            if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.MOVE_X_Yoyo_L)
            {
                Random_BY = Random_TY = Start_Pos.y;
            } else
            {
                Random_BY = Start_Pos.y - L_Space;
                Random_TY = Start_Pos.y + L_Space;
            }
        }

        // Only x is clamped, to the column span -2..2; the y range is left as computed.
        if(Random_LX < -2) Random_LX = -2;
        if(Random_RX > 2) Random_RX = 2;

        // Speed and wait ranges are ±30%; for MoveSpeed 3 that is 2.1–3.9 s. PointMove only reads
        // them when the matching flag is set.
        if(MoveSpeedRandomFlg)
        {
            Random_Speed_Min = MoveSpeed * 0.7f;
            Random_Speed_Max = MoveSpeed * 1.3f;
        }

        if(MoveWaitRandomFlg)
        {
            Random_Wait_Min = MoveWait * 0.7f;
            Random_Wait_Max = MoveWait * 1.3f;
        }
    }
    //====================================
    //====================================
    //基本データスクリプト初期化
    //====================================
    public void InitBaseTeki(GameObject pre_go)
    {
        // The prefab becomes a child of this enemy, and SetTekiScript passes this GameObject back
        // to it.
        GameObject tuika_sys = Instantiate(pre_go, this.gameObject.transform);
        BaseTekiSc = tuika_sys.GetComponent<BaseTekiScript>();
        BaseTekiSc.SetTekiScript(this.gameObject);

       

    }
    //====================================
    //====================================
    private void SetExp(){
        GetExp = BaseExp;
        // The EXP_UP passive is read at init time, so later changes to it do not affect an enemy
        // that has already spawned.
        GetExp *= (1.0d + RunMSc.PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_EXP_UP]);
    }
    //====================================
    //====================================
    private void SetEsaNum(int esa_num) {
        // Example: esa_num 2 for NORMAL_M gives 2 + 6 = 8, TOKUSHU doubles that to 16, and an
        // ESA_DROP_UP passive of 0.25 then adds one more with a 25% chance. A passive of 1 or more
        // always adds one.
        EsaNum = esa_num;
        EsaNum += TekiEsaNum[(int)BaseTekiSc.TekiType];
        if(RunMSc.KoukokuKouka == EN_DOUGAKOUKOKU_KIND.TOKUSHU) {
            EsaNum *= 2;
        }
        if(EsaNum != 0) {
            float esa_resut = (float)(RunMSc.PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_ESA_DROP_UP]);
            if(esa_resut > 0f) {
                if(Random.Range(0f, 1f) < esa_resut) {
                    EsaNum += 1;
                }
            }
        }
    }
    //====================================
    //====================================
    //外部から初期化
    //====================================
    public void InitTeki(bool p_flg, bool exp_flg, int esa_num, int no)
    {
        // The call order below matters: Pos_z feeds SetMoveData, and the HP bar is placed at the
        // enemy's position only after that position has been set to Init_Pos.
        ExpFlg = exp_flg;

        Pos_z = no * -0.01f + 5f;

        //位置データ
        SetMoveData();

        //必要な経験値
        SetExp();

        //とれる餌
        SetEsaNum(esa_num);

        //共通処理---------------------------
        Teki_Status = EN_TEKI_STATUS.TOUJYOU;
        // A local position, so InitPos coordinates are relative to the enemy's parent.
        this.gameObject.transform.localPosition = Init_Pos;

        // Hits stay disabled until the entry tween started by Update completes.
        BaseTekiSc.ColliderOnOff(false);

        //かかるHP
        if(RunMSc.MugenFlg) { //無限塔
            // In the endless tower, MaxHp is adjusted in place before Seikika converts it to the
            // value-and-scale pair.
            RunMSc.ReqMugenMaxHp(ref MaxHp);
        }
        RunMSc.Seikika(ref MaxHp, ref MaxHpKeisuu);
        Hp = MaxHp;
        HpKeisuu = MaxHpKeisuu;

        PowerUpFlg = p_flg;

        //HPバー
        if(HpBarFlg) {
            // The bar is spawned under the UI canvas at the enemy's position, and its slider is
            // then shifted by HpBarYPos in local y.
            GameObject New_HpBar = Instantiate(PreHpBar, UICanvasObj.transform);
            HpSliderSc = New_HpBar.GetComponent<TekiHpSliderScript>();
            New_HpBar.transform.position = this.gameObject.transform.position;

            Vector3 New_HpPos = HpSliderSc.HpSlider.gameObject.transform.localPosition;
            New_HpPos.y += HpBarYPos;
            HpSliderSc.HpSlider.gameObject.transform.localPosition = New_HpPos;
        }

        // Update picks this up on its next RUN frame and starts the entry tween.
        JyunbiOKFlg = true;
        //この次、定位置へ移動→IDLE

    }
    //====================================
    //====================================
    //完全に移動ストップさせる
    //====================================
    public void MoveStop() { 
        // DOKill stops every tween on the transform, including the entry, chase and charge tweens;
        // the wander tween is also killed through its stored reference.
        transform.DOKill();
        if(MoveTweener != null) {
            MoveTweener.Kill();
        }
        DoMoveStopFlg = true;
    }

    //====================================
    //====================================
    //====================================
    private void PointMove() {
        // At GAMEOVER or any later status, wandering stops for good, because nothing sets MoveUpFlg
        // again.
        if(RunMSc.GameStatus >= EN_GAME_STATUS.GAMEOVER) {
            return;
        }

        // NOT_MOVE enemies return before the chase branch as well, so they never move after
        // entering.
        if(BaseTekiSc.TekiMovePatarn == EN_TEKI_MOVE.NOT_MOVE) {
            return; //移動ありの奴はスルー
        }

        if(PlayerMoveFlg) {
            // DOMove targets the player's world position at the moment of the call over 1 s; the
            // completion re-triggers PointMove, so the target is refreshed about once a second.
            transform.DOMove(PlayerObj.transform.position, 1).OnComplete(() => {
                MoveUpFlg = true;
            });
        }
        else {
            // X, Y are the target, S is the tween duration and W is the delay before the hop
            // starts.
            float DK_X, DK_Y, DK_S, DK_W;
            DK_X = Random.Range(Random_LX, Random_RX);
            DK_Y = Random.Range(Random_BY, Random_TY);

            if(MoveSpeedRandomFlg) {
                DK_S = Random.Range(Random_Speed_Min, Random_Speed_Max);
            }
            else { DK_S = MoveSpeed; }

            if(MoveWaitRandomFlg) {
                DK_W = Random.Range(Random_Wait_Min, Random_Wait_Max);
            }
            else { DK_W = MoveWait; }

            // The target keeps Pos_z so the enemy stays on its own depth layer while wandering.
            MoveTweener =  transform.DOLocalMove(new Vector3(DK_X, DK_Y, Pos_z), DK_S)
                    .SetDelay(DK_W)
                    .OnComplete(()=> { MoveUpFlg = true; });
        }
    }
    //====================================
    //====================================
    private void DamageKeisan(double damage, int damage_keisuu)
    {
        // AHpKeisuu is how many powers of ten the HP scale exceeds the damage scale. A negative
        // difference kills outright. From 0 to 3, the damage is scaled down and subtracted; for
        // example Hp 5 at scale 3 hit by 2 at scale 2 gives 5 − 0.2 = 4.8. A difference above 3
        // leaves Hp unchanged.
        int AHpKeisuu = HpKeisuu - damage_keisuu;

        if(AHpKeisuu < 0)
        {
            Hp = 0;
            HpKeisuu = 0;
        } else if(0 <= AHpKeisuu && AHpKeisuu <= 3) {
            double NewHp = Hp - (damage * Mathf.Pow(10, -AHpKeisuu));
            if(NewHp <= 0) {
                Hp = 0;
                HpKeisuu = 0;
            } else {
                Hp = NewHp;
                // The remaining HP is passed back through Seikika, which may change both Hp and
                // HpKeisuu.
                RunMSc.Seikika(ref Hp, ref HpKeisuu);
            }
        }
    }
    //====================================
    //--------------------
    //外部から参照
    //--------------------
    //====================================
    public void DamageUketa(double damage, int damage_keisuu)
    {
        // Damage is ignored once dying, after a game clear, or when the player is dead.
        if(Teki_Status >= EN_TEKI_STATUS.DIE) {
            return;
        }

        if(RunMSc.GameStatus == EN_GAME_STATUS.GAMECLEAR) {
            return;
        }

        if(RunMSc.GameStatus == EN_GAME_STATUS.GAMECLEAR) {
            return;
        }

        if(PlayerObj.GetComponent<PlayerScript>().Player_Status >= EN_PLAYER_STATUS.DIE) {
            return;
        }
        // The damage is put through the same Seikika step as HP so that the two scales can be
        // compared in DamageKeisan.
        RunMSc.Seikika(ref damage, ref damage_keisuu);
        DamageKeisan(damage, damage_keisuu);

        if(Hp <= 0) {
            // StartCoroutine runs DieFunc up to its first yield before returning, so Teki_Status
            // is already DIE afterwards and further hits return early.
            BaseTekiSc.ColliderOnOff(false);
            StartCoroutine(DieFunc());
        } else {
            // A hit during an active flash does not extend it; the flash still ends 0.1 s after
            // the first hit.
            if(!HitColorFlg) {
                //点滅させる
                BaseTekiSc.SetMeshColor(true);
                HitColorFlg = true;
                HitColorCt = 0.1f;
            }

            if(HpBarFlg) {
                // The fraction brings Hp to MaxHp's scale first; for example Hp 4 at scale 2
                // against MaxHp 8 at scale 3 gives 4 × 0.1 / 8 = 0.05.
                int keisuu = HpKeisuu - MaxHpKeisuu;
                double bai = Hp * Mathf.Pow(10, keisuu);
                HpSliderSc.SetHpSlider((float)(bai / MaxHp));
            }
        }
    }
    //====================================
    //====================================
    //しに目の判定
    //テキトーに配置
    //====================================
    private IEnumerator DieFunc() {
        if(this.gameObject == null) {
            yield break;
        }
        if(BaseTekiSc == null) {
            yield break;
        }

        //SEの設定

        if(BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_L 
            || BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_M 
            || BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_TNOT_L 
            || BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_TNOT_M) {

            // All four boss types, including the TNOT variants, use the boss death sound; every
            // other type uses the normal one.
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_BOSS_DIE);
        }
        else {

            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_TEKI_DIE);
        }

        Vector3 PlayTekiPos = this.gameObject.transform.position;

        // GetPoint is a double so ReqMugenPoint can adjust it by ref before it is added as ulong.
        double GetPoint = Point;

        if(RunMSc.MugenFlg) { //無限塔

            //制限をかけて、ＯＫかどうかを判断する。
            RunMSc.ReqMugenPoint(ref GetPoint);

        }

        //獲得ポイント
        RunMSc.AddPoints((ulong)GetPoint);

        //この場でエサ？をばら撒く
        if(RunMSc.KoukokuKouka == EN_DOUGAKOUKOKU_KIND.NON) {

            //経験値玉
            // E_Exp ポイント0も作る
            if(ExpFlg) {
                // Without an ad effect, at most one orb drops, carrying the full GetExp, and only
                // if ExpFlg is set.
                Vector3 ExpPos = PlayTekiPos;
                ExpPos.x += Random.Range(-0.5f, 0.5f);
                ExpPos.y += Random.Range(-0.5f, 0.5f);

                // PlayTekiPos.z is lowered after the orb's own position is copied, so food and
                // power-up items placed later sit 1 lower in z for each orb spawned.
                PlayTekiPos.z -= 1;

                // The pool may return null, in which case that orb is skipped.
                GameObject go = RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.EXP_ITEM].GetInstance();
                if(go != null) {
                    go.GetComponent<GameItemScript>().SetNum(GetExp);
                    go.transform.position = ExpPos;
                    go.transform.localRotation = Quaternion.identity;
                }
            }
        }
        else {
            // With any ad effect, double the exp is split over the type's orb count regardless of
            // ExpFlg; for example GetExp 6 over 8 NORMAL_S orbs gives 12 / 8 = 1.5, truncated to 1
            // each. PlayerScript.GetExp below is always called with the full GetExp, whatever orbs
            // drop.
            int tama_ct = TekiExpNum[(int)BaseTekiSc.TekiType];

            long exp_num = (long)(GetExp * 2.0d / tama_ct);
            // Truncation can produce 0 for small exp, so each orb is given at least 1.
            if(exp_num <= 0) { exp_num = 1; }

            for(int i = 0; i < tama_ct; i++) {

                Vector3 ExpPos = PlayTekiPos;
                ExpPos.x += Random.Range(-0.5f, 0.5f);
                ExpPos.y += Random.Range(-0.5f, 0.5f);

                PlayTekiPos.z -= 1;

                GameObject go = RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.EXP_ITEM].GetInstance();
                if(go != null) {
                    go.GetComponent<GameItemScript>().SetNum(exp_num);
                    go.transform.position = ExpPos;
                    go.transform.localRotation = Quaternion.identity;
                }
            }
        }
        //経験値たまのうごき0
        PlayerObj.GetComponent<PlayerScript>().GetExp(GetExp);

        // Up to 6 food items drop individually. Above 6, thirds become big ESA3 items and the
        // remainder stays small; for example 17 gives 5 big and 2 small, and 8 gives 2 big and 2
        // small.
        if(EsaNum > 0) {
            int big, small;

            if(EsaNum <= 6) { big = 0; small = EsaNum; }
            else { big = EsaNum / 3; small = EsaNum % 3; }

            for(int i = 0; i < small; i++) {

                Vector3 ExpPos = PlayTekiPos;
                ExpPos.x += Random.Range(-0.5f, 0.5f);
                ExpPos.y += Random.Range(-0.5f, 0.5f);

                ExpPos.z -= 2f;

                GameObject go = RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.ESA_ITEM].GetInstance();
                if(go != null) {
                    go.transform.position = ExpPos;
                    go.transform.localRotation = Quaternion.identity;
                }
            }
            for(int i = 0; i < big; i++) {

                Vector3 ExpPos = PlayTekiPos;
                ExpPos.x += Random.Range(-0.5f, 0.5f);
                ExpPos.y += Random.Range(-0.5f, 0.5f);

                ExpPos.z -= 2f;

                GameObject go = RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.ESA3_ITEM].GetInstance();
                if(go != null) {
                    go.transform.position = ExpPos;
                    go.transform.localRotation = Quaternion.identity;
                }
            }
        }
        //たたかれて光る玉38
        if(PowerUpFlg) {

            Vector3 ExpPos = PlayTekiPos;
            ExpPos.x += Random.Range(-0.5f, 0.5f);
            ExpPos.y += Random.Range(-0.5f, 0.5f);

            // Each drop kind gets its own z offset (orbs -1 per orb, food -2, power-up -3)
            // relative to PlayTekiPos.
            ExpPos.z -= 3f;

            GameObject go = RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.POWERUP].GetInstance();
            if(go != null) {
                go.transform.position = ExpPos;
                go.transform.localRotation = Quaternion.identity;
            }
        }

        // The status changes only after all drops are placed. MoveStop then ends any wander, chase
        // or charge tween, so a charge cut short leaves the enemy where it died.
        BaseTekiSc.FadeStart();
        Teki_Status = EN_TEKI_STATUS.DIE;

        MoveStop();
        BaseTekiSc.DieParticleStart();

        if(HpBarFlg) {
            if(HpSliderSc != null) {
                Destroy(HpSliderSc.gameObject);
            }
        }

        // The treasure check runs only for BOSS_M and BOSS_L, not for the TNOT boss variants.
        if(BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_M || BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_L) {
            RunMSc.CheckTakaraDrop(this.gameObject.transform.position, false);
        }

        // Over these 3 seconds the fade and particles play; the object is then only deactivated,
        // not destroyed.
        yield return new WaitForSeconds(3);

        Teki_Status = EN_TEKI_STATUS.DESTROY;
        if(this.gameObject != null) {
            this.gameObject.SetActive(false);
        }
    }
    //====================================
    //====================================
    //玉打ち出し
    //====================================
    public void AtkStart() {
        // Attack choice: index 0 when there is one entry or AtkPatarnNum is 1; otherwise a random
        // index below x. For example AtkPatarnNum 2 with 4 entries and MugenShuukai 1 gives x = 3,
        // so 0–2.
        int AtkNo = 0;

        //SEの設定
        if(BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_M
            || BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_TNOT_M) {

            // Only boss types play an attack sound here.
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_TYUUBOSS_ATK, false);
        }
        else if(BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_L
            || BaseTekiSc.TekiType == EN_TEKI_TYPE.BOSS_TNOT_L) {

            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_BOSS_ATK, false);
        }
        //玉の種類を選ぶ
        if(BaseTekiSc.AtkData.Length == 1 || AtkPatarnNum == 1) {
            AtkNo = 0;
        } else {
            int x = AtkPatarnNum;
            if(RunMSc.MugenShuukai >= 1) {
                x +=1;
            }
            if(x > BaseTekiSc.AtkData.Length) {
                x = BaseTekiSc.AtkData.Length;
            }
            AtkNo = Random.Range(0, x);
        }

        // The BALL2 and BALL3 kinds fix the shot count at 2 or 3 and ignore RenshaCt. A kind with
        // no case spawns nothing, but RenzokuCt is still set below.
        switch (BaseTekiSc.AtkData[AtkNo].AtkKind) {
            case EN_TEKI_ATK_KIND.BALL1_NORMAL:
                CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateNormalBall1);

                break;
            case EN_TEKI_ATK_KIND.BALL2_NORMAL:
                CreateBalls(AtkNo, 
                    2, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateNormalBall1);
                break;
            case EN_TEKI_ATK_KIND.BALL3_NORMAL:
                CreateBalls(AtkNo,
                    3,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateNormalBall1);
                break;

            case EN_TEKI_ATK_KIND.BALL1_PLAYER:
                CreateBalls(AtkNo, 
                    BaseTekiSc.AtkData[AtkNo].RenshaCt, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreatePlayerBall1);
                break;
            case EN_TEKI_ATK_KIND.BALL2_PLAYER:
                CreateBalls(AtkNo, 
                    2, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreatePlayerBall1);
                break;
            case EN_TEKI_ATK_KIND.BALL3_PLAYER:
                CreateBalls(AtkNo, 
                    3, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreatePlayerBall1);
                break;

            case EN_TEKI_ATK_KIND.BALL_3WAY:
                CreateBalls(AtkNo, 
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    Create3Way);
                break;
            case EN_TEKI_ATK_KIND.BALL_5WAY:
                CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    Create5Way);
                break;
            case EN_TEKI_ATK_KIND.BALL3_LINE:
                CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    Create3BallSukima);
                break;
            case EN_TEKI_ATK_KIND.BALL5_LINE:
                CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    Create5BallSukima);
                break;

            case EN_TEKI_ATK_KIND.BALL1_RANDOM:
                CreateBalls(AtkNo, 
                    BaseTekiSc.AtkData[AtkNo].RenshaCt, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateRandomBall1);
                break;
            case EN_TEKI_ATK_KIND.BALL2_RANDOM:
                CreateBalls(AtkNo, 
                    2, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateRandomBall1);
                break;
            case EN_TEKI_ATK_KIND.BALL3_RANDOM:
                CreateBalls(AtkNo, 
                    3, 
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateRandomBall1);
                break;

            case EN_TEKI_ATK_KIND.KABE1_WALL:
                // KABE1 picks one side at random with equal odds, while KABE2 runs both sides in
                // parallel coroutines.
                int lr = Random.Range(0, 2);
                if(lr == 0) {
                    CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateBlock_Left);
                }
                else {
                    CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateBlock_Right);
                }
                break;

            case EN_TEKI_ATK_KIND.KABE2_WALL:
                CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateBlock_Left);

                CreateBalls(AtkNo,
                    BaseTekiSc.AtkData[AtkNo].RenshaCt,
                    BaseTekiSc.AtkData[AtkNo].RenshaWait, 
                    CreateBlock_Right);
                break;

            case EN_TEKI_ATK_KIND.RUN_ATK:
                RunAtkStart(AtkNo);
                break;

            case EN_TEKI_ATK_KIND.RUN_ATK_PLAYER:
                RunAtkPlayerStart(AtkNo);
                break;

            case EN_TEKI_ATK_KIND.BARIA_TUIJYUU:
                CreateBaria(AtkNo, true);
                break;

            case EN_TEKI_ATK_KIND.BARIA_FIX:
                CreateBaria(AtkNo, false);
                break;
        }

        // RenzokuCt is only written when the count exceeds 1; otherwise the earlier value stays.
        if(BaseTekiSc.AtkData[AtkNo].RenzokuAtkCt > 1) {
            RenzokuCt = BaseTekiSc.AtkData[AtkNo].RenzokuAtkCt -1;
        }
    }
    //====================================
    //====================================
    //Ball1
    //====================================
    private void CreateNormalBall1(int atkno) {
        // A single projectile from the attack point at z -9, rotated 180° so it faces down, and
        // moving straight down at the entry's Speed.
        GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
        TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
        if(TamaSc.AnimationViewFlg) {
            GO.transform.parent = TamaAnimeViewObj.transform;
        }
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;
        GO.transform.position = vdummy;
        GO.transform.localRotation = Quaternion.Euler(0, 0, 180f);
        TamaSc.SetTamaData(this.gameObject, Vector3.down, BaseTekiSc.AtkData[atkno].Speed);
    }
    //====================================
    //====================================
    //====================================
    private void CreateBalls(int atkno, int ct, float wait_ct, System.Action<int> Func) {
        // Shots are spread over frames by a coroutine so AtkStart returns at once.
        StartCoroutine(BallsCoroutine(atkno, ct, wait_ct, Func));
    }
    private IEnumerator BallsCoroutine(int atkno, int ct, float wait_ct, System.Action<int> Func) {

        // The first shot fires immediately, then ct − 1 more follow at wait_ct intervals. For
        // example ct 3 with a 0.5 s wait fires at 0, 0.5 and 1.0 s. A ct of 1 or less gives a
        // single shot, and a wait of 0 or less becomes 0.3 s.
        Func(atkno);

        if(wait_ct <= 0) {
            wait_ct = 0.3f;
        }

        for(int i = 0; i < ct - 1; i++) {
            yield return new WaitForSeconds(wait_ct);
            // Remaining shots are cancelled once the enemy is dying.
            if(Teki_Status >= EN_TEKI_STATUS.DIE) { 
                yield break;
            }
            Func(atkno); 
        }
    }
    //====================================
    //====================================
    //====================================
    private void CreatePlayerBall1(int atkno) {

        GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
        TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
        if(TamaSc.AnimationViewFlg) {
            GO.transform.parent = TamaAnimeViewObj.transform;
        }
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;
        GO.transform.position = vdummy;


        // Aims at the player's position at the moment of each shot, so the shots of a burst track
        // the player.
        Vector3 Player_vec = PlayerObj.transform.position;
        Vector3 Base_vec = BaseTekiSc.AtkPointObj.transform.position;

        Vector3 vdir = (Player_vec - Base_vec).normalized;
        // Subtracting 90° aligns the sprite's facing with the direction; a player straight below
        // gives atan2 −90°, so −180°, the same facing as a normal downward shot.
        float deg = Mathf.Atan2(vdir.y, vdir.x) * Mathf.Rad2Deg - 90f;
        GO.transform.rotation = Quaternion.Euler(0, 0, deg);


        TamaSc.SetTamaData(this.gameObject, vdir, BaseTekiSc.AtkData[atkno].Speed);
    }
    //====================================
    //====================================
    //====================================
    private void Create3Way(int atkno) {

        // Angles and vectors must pair by index: ±25° for the vectors (±0.422, -0.9).
        float[] rots = new float[]
        {
            180 - 25,
            180,
            180 + 25
        };

        Vector3[] vecs = new Vector3[] {
            new Vector3(-0.422f, -0.9f, 0),
            new Vector3( 0, -1, 0),
            new Vector3( 0.422f, -0.9f, 0)
        };
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;

        // All three shots start from the same point and differ only in rotation and direction.
        for(int i = 0; i < 3; i++) {
            GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
            TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
            if(TamaSc.AnimationViewFlg) {
                GO.transform.parent = TamaAnimeViewObj.transform;
            }
            GO.transform.position = vdummy;
            GO.transform.localRotation = Quaternion.Euler(0, 0, rots[i]);



            TamaSc.SetTamaData(this.gameObject, vecs[i], BaseTekiSc.AtkData[atkno].Speed);
        }
    }
    //====================================
    //====================================
    //====================================
    private void Create5Way(int atkno) {

        // Same pairing rule as the 3-way: the vectors are (∓sin, −cos) of 40° and 20°, matching
        // rots entry by entry.
        float[] rots = new float[]
        {
            180 - 40,
            180 - 20,
            180,
            180 + 20,
            180 + 40
        };

        Vector3[] vecs = new Vector3[] {
            new Vector3(-0.6428f, -0.766f, 0),
            new Vector3(-0.342f, -0.939f, 0),
            new Vector3( 0, -1, 0),
            new Vector3( 0.342f, -0.939f, 0),
            new Vector3( 0.6428f, -0.766f, 0)
        };
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;

        for(int i = 0; i < 5; i++) {
            GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
            TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
            if(TamaSc.AnimationViewFlg) {
                GO.transform.parent = TamaAnimeViewObj.transform;
            }
            GO.transform.position = vdummy;

            GO.transform.localRotation = Quaternion.Euler(0, 0, rots[i]);

            TamaSc.SetTamaData(this.gameObject, vecs[i], BaseTekiSc.AtkData[atkno].Speed);
        }
    }
    //====================================
    //====================================
    //====================================
    private void Create3BallSukima(int atkno) {
        // The fnum1 spacing defaults to 1 when unset. The row is centred on the attack point, so
        // fnum1 0.5 puts shots at x −0.5, 0 and +0.5 relative to it.
        float x = BaseTekiSc.AtkData[atkno].fnum1;
        if(x == 0) { x = 1; }

        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;

        vdummy.x -= x;

        for(int i = 0; i < 3; i++) {
            GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
            TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
            if(TamaSc.AnimationViewFlg) {
                GO.transform.parent = TamaAnimeViewObj.transform;
            }
            GO.transform.position = vdummy;
            GO.transform.localRotation = Quaternion.Euler(0, 0, 180f);

            TamaSc.SetTamaData(this.gameObject, Vector3.down, BaseTekiSc.AtkData[atkno].Speed);

            vdummy.x += x;

        }
    }
    //====================================
    //====================================
    //====================================
    private void Create5BallSukima(int atkno) {
        float x = BaseTekiSc.AtkData[atkno].fnum1;
        if(x == 0) { x = 1; }

        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;

        // Starting two spacings left keeps five shots centred: offsets −2x, −x, 0, +x and +2x.
        vdummy.x -= x*2;

        for(int i = 0; i < 5; i++) {
            GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
            TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
            if(TamaSc.AnimationViewFlg) {
                GO.transform.parent = TamaAnimeViewObj.transform;
            }
            GO.transform.position = vdummy;
            GO.transform.localRotation = Quaternion.Euler(0, 0, 180f);

            TamaSc.SetTamaData(this.gameObject, Vector3.down, BaseTekiSc.AtkData[atkno].Speed);

            vdummy.x += x;

        }
    }
    //====================================
    //====================================
    //もきゅもきゅＢ１
    //====================================
    private void CreateRandomBall1(int atkno) {
        GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
        TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
        if(TamaSc.AnimationViewFlg) {
            GO.transform.parent = TamaAnimeViewObj.transform;
        }
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;
        GO.transform.position = vdummy;
        // fnum1 is the spread half-angle in degrees, defaulting to 20 when 0 or less.
        float r = BaseTekiSc.AtkData[atkno].fnum1;
        if(r <= 0) {
            r = 20;
        }
        float rot = Random.Range(180 - r, 180 + r);
        GO.transform.localRotation = Quaternion.Euler(0, 0, rot);


        // Adding 90° turns the sprite angle into a travel direction: rot 180 gives 270°, so (0,
        // −1), and rot 200 gives 290°, so about (0.342, −0.940), down and to the right.
        float R = Mathf.Deg2Rad * (rot + 90);
        Vector3 SetVec = new Vector3(Mathf.Cos(R), Mathf.Sin(R), 0);
        TamaSc.SetTamaData(this.gameObject, SetVec, BaseTekiSc.AtkData[atkno].Speed);
    }
    //====================================
    //====================================
    //左からカーテン
    //====================================
    private void CreateBlock_Left(int atkno) {
        GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
        TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
        if(TamaSc.AnimationViewFlg) {
            GO.transform.parent = TamaAnimeViewObj.transform;
        }
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;
        GO.transform.position = vdummy;

        // The block's own movement is started by BlockStart with the left-side flag; no direction
        // or speed is passed.
        TamaSc.BlockStart(this.gameObject, true);
    }
    //====================================
    //====================================
    //右からカーテン
    //====================================
    private void CreateBlock_Right(int atkno) {
        GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);

        // The right-hand block is set to this rotation before any reparenting, and BlockStart is
        // then called with false.
        GO.transform.localRotation = Quaternion.Euler(180, 0, 180);

        TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
        if(TamaSc.AnimationViewFlg) {
            GO.transform.parent = TamaAnimeViewObj.transform;
        }
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        vdummy.z = -9;
        GO.transform.position = vdummy;

        TamaSc.BlockStart(this.gameObject, false);
    }
    //====================================
    //====================================
    //バリア
    //====================================
    private void CreateBaria(int atkno, bool tuijyuu) {
        GameObject GO = Instantiate(BaseTekiSc.AtkData[atkno].AtkObj);
        TekiTamaScript TamaSc = GO.GetComponent<TekiTamaScript>();
        // A following barrier becomes a child of the enemy at z −0.5 so it moves with it. A fixed
        // one is placed at z −9 like other projectiles. Both are offset upward by fnum1.
        if(tuijyuu) {
            GO.transform.parent = this.gameObject.transform;
        }
        else{
            if(TamaSc.AnimationViewFlg) {
                GO.transform.parent = TamaAnimeViewObj.transform;
            }
        }
        Vector3 vdummy = BaseTekiSc.AtkPointObj.transform.position;
        if(tuijyuu) {
            vdummy.z = -0.5f;
        }
        else {
            vdummy.z = -9;
        }
        vdummy.y += BaseTekiSc.AtkData[atkno].fnum1;
        GO.transform.position = vdummy;

        // A zero direction and zero speed are passed to SetTamaData.
        TamaSc.SetTamaData(this.gameObject, Vector3.zero, 0);
    }
    //====================================
    //====================================
    private void RunAtkPlayerStart(int atkno)
    {

        // Stops the wander before the dive.
        MoveStop();
        // The charge moves again, so the freeze at clear or game over is still to come.
        DoMoveStopFlg = false;

        ModoruPos = this.gameObject.transform.localPosition;


        // Vector from the player to the enemy. The scale below stretches it until its y covers the
        // drop from the enemy to world y −6, so the dive follows the enemy-to-player line to y −6.
        // For example, enemy (0, 3) and player (1, −3) give P_vec (−1, 6), scale 1.5 and BX −1.5,
        // so the dive ends 1.5 to the right.
        Vector3 P_vec = this.gameObject.transform.position - PlayerObj.transform.position;

        float keisuu = (this.gameObject.transform.position.y + 6) / P_vec.y;


        float BX = P_vec.x * keisuu;
        float P_X_Y = P_vec.x / P_vec.y;

        // The end y converts world −6 into local space using the parent's y offset.
        Vector3 endvec = new Vector3(this.gameObject.transform.localPosition.x - BX,
            -6f - this.gameObject.transform.parent.localPosition.y,
            this.gameObject.transform.localPosition.z);

        MoveAtkFlg = true;
        float kyori = this.gameObject.transform.localPosition.y - endvec.y;
        // Speed acts as seconds per 10 units of distance; for example Speed 2 over 9 units gives
        // 1.8 s.
        float time = (BaseTekiSc.AtkData[atkno].Speed * 0.1f) * kyori;

        transform.DOLocalMove(endvec, time).SetEase(Ease.InBack).OnComplete(() => {

            // After leaving the bottom, the enemy reappears at the top (world y 7) on the same
            // slope, then eases back to ModoruPos.
            float ModoruBX = 7 - ModoruPos.y;
            Vector3 startvec = new Vector3(ModoruPos.x + P_X_Y * ModoruBX,
                7 - this.gameObject.transform.parent.localPosition.y,
                ModoruPos.z);
            this.gameObject.transform.localPosition = startvec;
            kyori = (7 - this.gameObject.transform.parent.localPosition.y) - ModoruPos.y;
            time = (BaseTekiSc.AtkData[atkno].Speed * 0.1f) * kyori;

            transform.DOLocalMove(ModoruPos, time).SetEase(Ease.OutCubic).OnComplete(() => {

            // Returning to ModoruPos ends the charge: attack timers resume, hits are enabled and
            // the wander chain restarts through MoveUpFlg.
            MoveAtkFlg = false;
            Teki_Status = EN_TEKI_STATUS.IDLE;
            BaseTekiSc.ColliderOnOff(true);
            MoveUpFlg = true;
            });
        });
    }
    //====================================
    //====================================
    private void RunAtkStart(int atkno) {

        // Same charge shape as RunAtkPlayerStart, but straight down with no horizontal offset.
        MoveStop();
        DoMoveStopFlg = false;

        ModoruPos = this.gameObject.transform.localPosition;


        Vector3 endvec = this.gameObject.transform.localPosition;

        endvec.y = -6 - this.gameObject.transform.parent.localPosition.y;

        MoveAtkFlg = true;
        // This is the distance from the local y down to -6. It ignores the parent offset that
        // endvec takes off.
        float kyori = 6f + this.gameObject.transform.localPosition.y;
        float time = (BaseTekiSc.AtkData[atkno].Speed * 0.1f) * kyori;

        transform.DOLocalMove(endvec, time).SetEase(Ease.InBack).OnComplete(() => {
            // The enemy jumps to world y 7 at the same x and then returns; for example, from local
            // y 3 with a parent at y 0 and Speed 2, the dive of 9 units takes 1.8 s and the return
            // of 4 units takes 0.8 s.
            endvec.y = 7 - this.gameObject.transform.parent.localPosition.y;
            this.gameObject.transform.localPosition = endvec;
            kyori = (endvec.y - ModoruPos.y);
            time = (BaseTekiSc.AtkData[atkno].Speed * 0.1f) * kyori;

            transform.DOLocalMove(ModoruPos, time).SetEase(Ease.OutCubic).OnComplete(() => {

                MoveAtkFlg = false;
                Teki_Status = EN_TEKI_STATUS.IDLE;
                BaseTekiSc.ColliderOnOff(true);
                MoveUpFlg = true;
            });
        });
    }
    //====================================
}
