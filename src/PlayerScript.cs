/*
 * Drives the runner's player character: it runs on one side, jumps along a fixed curved path to
 * the other, and fires bullets while a press is held in mid-air, with the path tween paused during
 * the attack. TapDown and TapUp drive a status machine (RUN, JUMP, ATK and the end states).
 * Update, the DOTween completion callbacks and the SpriteStudio user-data and play-end callbacks
 * also read and change that status. HP, shot count, attack power, invincibility time and the
 * anima's stats are rebuilt from the player data manager's tables and passive values on start and
 * on each level up. Enemy trigger contacts cost HP and start a blinking invincibility period, and
 * at zero HP the run is ended through the run manager.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// プレイヤーの挙動
/// </summary>
public class PlayerScript : MonoBehaviour
{
    /// <summary>
    /// Set from the level table in ReqAtk and handed, together with Atk, to every bullet part in
    /// CreateTama.
    /// </summary>
    [HideInInspector]
    /// <summary>
    /// 弾の威力係数
    /// </summary>
    public int AtkKeisuu;

    /// <summary>
    /// Level table value multiplied by one plus the attack passive; for example 10 with a passive
    /// of 0.2 gives 12.
    /// </summary>
    [HideInInspector]
    /// <summary>
    /// プレイヤーの弾攻撃の威力
    /// </summary>
    public double Atk = 1;
    /// <summary>
    /// アニマの弾攻撃の係数
    /// </summary>
    public float AnimaAtkBai = 0.3f;
    /// <summary>
    /// アニマの弾攻撃の間隔の基準の秒数
    /// </summary>
    public float AnimaAtkKankakuBase = 0.5f;
    /// <summary>
    /// ジャンプの秒数
    /// </summary>
    public float JumpTime = 1;

    /// <summary>
    /// アニメの名前（処理の都合でこういう組み方に）
    /// </summary>
    private string[] AnimeName = { "anime_Run", "anime_Jump", "anime_Atk", "anime_DamageJump", "anime_DamageRun", "anime_Die" };
    /// <summary>
    /// Animation indices looked up once by SetAnimeNo and indexed by the EN_PLAYER_ANIME value, so
    /// AnimeName must list the names in that enum's order.
    /// </summary>
    private int[] AnimeNo;
    /// <summary>
    /// アニメの操作Obj
    /// </summary>
    public Script_SpriteStudio_Root SSRoot_Anime;

    /// <summary>
    /// プレイヤーの状態（左右）
    /// </summary>
    private EN_PLAYER_LR Player_LR;
    /// <summary>
    /// プレイヤーのアニメの状況
    /// </summary>
    private EN_PLAYER_ANIME Player_Anime;
    [HideInInspector]
    /// <summary>
    /// プレイヤーの状態（ジャンプ中か移動中）
    /// </summary>
    public EN_PLAYER_STATUS Player_Status;

    /// <summary>
    /// プレイヤーが左からジャンプするときの軌道
    /// </summary>
    private Vector3[] LRJumpPaths;
    /// <summary>
    /// プレイヤーが右からジャンプするときの軌道
    /// </summary>
    private Vector3[] RLJumpPaths;
    /// <summary>
    /// プレイヤーのジャンプの移動のオブジェクト
    /// </summary>
    private Tweener JumpTween;

    /// <summary>
    /// プレイヤーの右への移動状態の向き
    /// </summary>
    private Quaternion RunLQuaternion;
    /// <summary>
    /// プレイヤーの左への移動状態の向き
    /// </summary>
    private Quaternion RunRQuaternion;
    /// <summary>
    /// プレイヤーの右へのジャンプ状態の向き
    /// </summary>
    private Quaternion JumpLQuaternion;
    /// <summary>
    /// プレイヤーの左へのジャンプ状態の向き
    /// </summary>
    private Quaternion JumpRQuaternion;

    /// <summary>
    /// 攻撃の回数のカウント
    /// </summary>
    private int AtkCt;
    /// <summary>
    /// 弾の出るポジション
    /// </summary>
    public GameObject AtkPosObj;
    [HideInInspector]
    /// <summary>
    /// ランマネの参照
    /// </summary>
    public RunManagerScript RunMSc;
    /// <summary>
    /// ゲーム中のプレイヤーのHP表示の白いハート
    /// </summary>
    public GameObject[] PlayerHpImage;

    /// <summary>
    /// 最大攻撃生
    /// </summary>
    private int MaxAtkCount = 10;
    /// <summary>
    /// 最大HP
    /// </summary>
    private int MaxHp;
    /// <summary>
    /// 現在のHP
    /// </summary>
    private int NowHp;
    [HideInInspector]
    /// <summary>
    /// アニマで決まるアイテム吸い寄せ距離
    /// </summary>
    public float ItemuSuitoriKyori;
    //無敵時間
    private float BaseMutekiTime;
    /// <summary>
    /// Seconds left of the current invincibility; loaded from BaseMutekiTime on each hit and
    /// counted down in Update.
    /// </summary>
    private float MutekiTime;
    [HideInInspector]
    /// <summary>
    /// 無敵中かどうか
    /// </summary>
    public bool Muteki_Flg;
    /// <summary>
    /// 無敵時間のアニメの判定フラグ
    /// </summary>
    private bool MutekiAnime_Flg;
    /// <summary>
    /// Player hit box, switched off on death, by BattleClear and through PlayerAtarihantei.
    /// </summary>
    private BoxCollider2D MyCollider;

    //以下、攻撃アニメ関連
    /// <summary>
    /// 攻撃アニメのスタートの判定
    /// </summary>
    private bool AtkFirstFlg;
    /// <summary>
    /// 攻撃起動のラストの判定。弾が出る瞬間
    /// </summary>
    private bool AtkFirestEndFlg;

    private Vector3 StartPos;

    /// <summary>
    /// フリック攻撃アニメの上下の判定フラグ
    /// </summary>
    private EN_FLICK_KIND FlickKind;
    /// <summary>
    /// フリック攻撃アニメの中で、チキッとされているかのフラグ
    /// </summary>
    private bool TapDousaFlg;
    /// <summary>
    /// 攻撃出るときのパーティクル
    /// </summary>
    private ParticleSystem PreHitParticle;

    [HideInInspector]
    /// <summary>
    /// パワーアップのレベル
    /// </summary>
    public int PowerUpLv;
    /// <summary>
    /// 攻撃のチャージゲージ
    /// </summary>
    public MyImageFillScript AtkGageSc;
    /// <summary>
    /// パワーアップ時のパーティクル
    /// </summary>
    public ParticleSystem PowerUpGetParticle;
    /// <summary>
    /// レベルアップ時のパーティクル
    /// </summary>
    public ParticleSystem LevelUpParticle;
    /// <summary>
    /// レベルアップ時の光のアニメ
    /// </summary>
    public Script_SpriteStudio_Root LevelUpSSRoot;
    [HideInInspector]
    /// <summary>
    /// プレイヤーデータマネジャーの参照
    /// </summary>
    public PlayerDataManagerScript PDataMSc;
    //プレイヤーデータ参照用の配列
    private List<Entity_PlayerStatusData.Param> ExPlayerData;
    /// <summary>
    /// Tables taken from the player data manager in Start; ExAnimaData is indexed by the anima
    /// kind, ExPlayerData and ExAnimaLvData by the 0-based level.
    /// </summary>
    private List<Entity_AnimaKindData.Param> ExAnimaData;
    private List<Entity_AnimaLvData.Param> ExAnimaLvData;
    /// <summary>
    /// パワーアップの上限値
    /// </summary>
    private int PowerUpLimit;
    /// <summary>
    /// レベルアップの当たり判定
    /// </summary>
    public Collider2D LevelUpCollider;
    //以下アニマ関連
    /// <summary>
    /// 攻撃ストップのフラグ。アニメ攻撃の一番最後の切り替え部分
    /// </summary>
    private bool AtkStopFlg;
    /// <summary>
    /// アイテム回収判定
    /// </summary>
    public Collider2D ItemGetCollider;
    /// <summary>
    /// アニマの参照
    /// </summary>
    public GameObject AnimaObj;
    /// <summary>
    /// アニマのスクリプトの参照
    /// </summary>
    public AnimaScript AnimaSc;
    /// <summary>
    /// アニマのランアニメの時の向き
    /// </summary>
    private Quaternion AnimaRunQuaternion;
    /// <summary>
    /// アニマのジャンプアニメの時の向き
    /// </summary>
    private Quaternion AnimaJumpQuaternion;
    /// <summary>
    /// アニマのランアニメの時の座標
    /// </summary>
    private Vector3 AnimaRunPos;
    /// <summary>
    /// アニマのジャンプアニメの時の座標
    /// </summary>
    private Vector3 AnimaJumpPos;
    [SerializeField]
    /// <summary>
    /// アイテム引き寄せ範囲表示の魔方陣のObj
    /// </summary>
    private GameObject MahoujinObj;

    /// <summary>
    /// Order matters here: RunMSc and the tables must be set before CreatePlayerData reads them,
    /// MaxHp and MaxAtkCount only hold real values after it runs, and SetAnimeNo must fill AnimeNo
    /// before RunAnimeStart indexes it.
    /// </summary>
    void Start()
    {
        RunMSc = GameObject.Find("RunManagerObj").GetComponent<RunManagerScript>();
        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;
        ExPlayerData = PDataMSc.ExPlayerStatusData.param;
        ExAnimaData = PDataMSc.ExAnimaData.param;
        ExAnimaLvData = PDataMSc.ExAnimaLvData.param;
        CreatePlayerData();
        NowHp = MaxHp;
        AtkCt = MaxAtkCount;
        AtkStopFlg = false;
        TapDousaFlg = false;
        PowerUpLv = 0;
        MyCollider = GetComponent<BoxCollider2D>();
        SetAnimeNo();
        DrawHp();
        Player_LR = EN_PLAYER_LR.LEFT;
        Player_Status = EN_PLAYER_STATUS.RUN;
        MutekiTime = 0;
        Muteki_Flg = false;
        MutekiAnime_Flg = false;
        AtkFirstFlg = false;
        AtkFirestEndFlg = false;
        RunAnimeStart();

        // The two waypoint lists mirror each other in x; DOLocalPath curves from the current local
        // position through them and ends at x 2.15 or -2.15 with y -3.2.
        LRJumpPaths = new Vector3[]
        {
            new Vector3(-1.075f, -2.7f, 0f), new Vector3(0f, -2.5700002f, 0f), new Vector3(1.075f, -2.7f, 0f), new Vector3(2.15f, -3.2f, 0f)
        };
        RLJumpPaths = new Vector3[]
        {
            new Vector3(1.075f, -2.7f, 0f), new Vector3(0f, -2.5700002f, 0f), new Vector3(-1.075f, -2.7f, 0f), new Vector3(-2.15f, -3.2f, 0f)
        };
        // Rotations come in pairs: the run ones add a -90 degree roll to the jump ones, and the R
        // variants turn 180 degrees around y to face the other way.
        JumpLQuaternion = Quaternion.Euler(0f, 0f, 0f);
        JumpRQuaternion = Quaternion.Euler(0f, 180f, 0f);
        RunLQuaternion = Quaternion.Euler(0f, 0f, -90f);
        RunRQuaternion = Quaternion.Euler(0f, 180f, -90f);
        AnimaRunQuaternion = Quaternion.Euler(0f, 0f, 90f);
        AnimaJumpQuaternion = Quaternion.identity;
        AnimaRunPos = new Vector3(0.2f, 0.55f, 0f);
        AnimaJumpPos = new Vector3(0.5f, -0.1f, 0f);
        // User data on animation frames drives firing through AnimeUserFunc, the play-end callback
        // returns from damage animations, and the level-up effect hides itself when its animation
        // ends.
        SSRoot_Anime.FunctionUserData = AnimeUserFunc;
        SSRoot_Anime.FunctionPlayEnd = FunctionCallBackPlayEnd;
        LevelUpSSRoot.FunctionPlayEnd = LevelUpCallBackEnd;
        // The player starts in the run state, so the anima takes its run position and rotation.
        SetAnimaPos(true);
    }



    // Update is called once per frame
    void Update()
    {
        //ゴール到達、もしくはゲームオーバーの時はフリックもジャンプもない
        if (Player_Status < EN_PLAYER_STATUS.DIE)
        {
            //ダメージ受けて無敵時間中の時
            if (Muteki_Flg)
            {
                MutekiTime -= Time.deltaTime;
                // tenths changes every 0.1 s, e.g. 0.95 gives 9 (shown) and 0.85 gives 8 (hidden),
                // so the sprite blinks five times a second.
                int tenths = (int)(MutekiTime * 10);
                //偶数で非表示、奇数で表示、点滅の表現
                if (tenths % 2 == 0)
                {
                    SSRoot_Anime.HideSetForce(-1, true);
                }
                else
                {
                    SSRoot_Anime.HideSetForce(-1, false);
                }
                // When time runs out the sprite is forced visible, so it never stays hidden after
                // ending on an even tenth.
                if (MutekiTime <= 0)
                {
                    Muteki_Flg = false;
                    MutekiAnime_Flg = false;
                    MutekiTime = 0;
                    SSRoot_Anime.HideSetForce(-1, false);
                }
            }

            //以下アニメ攻撃。攻撃中、攻撃切り替えの振動中、指を話した時の設定
            if (AtkStopFlg)
            {
                //攻撃切り替え振動中や、指を話した直後のフリーズが出来ないように
                if (!AtkFirstFlg && AtkFirestEndFlg)
                {
                    // Reached only after AtkFunc has cleared AtkFirstFlg on the first shot and the
                    // animation has sent user data 2; until then AtkStopFlg stays set and is
                    // checked again each frame.
                    switch (Player_Status)
                    {
                        case EN_PLAYER_STATUS.ATK:
                            AtkFirstFlg = false;
                            AtkFirestEndFlg = false;
                            //ジャンプ移動再開
                            JumpTween.Play();
                            Player_Status = EN_PLAYER_STATUS.JUMP;
                            JumpAnimeStart();
                            break;
                    }
                    // The stop flag is cleared and the anima attack stopped whatever the status,
                    // so a stop arriving outside ATK only does this.
                    AtkStopFlg = false;
                    //アニマ攻撃停止
                    AnimaSc.AnimaAtkStop();
                }
            }
        }
    }

    /// <summary>
    /// チャージゲージの座標をプレイヤーと合わせる
    /// </summary>
    void LateUpdate()
    {
        // Done in LateUpdate so the gauge follows the position reached after this frame's
        // movement.
        AtkGageSc.gameObject.transform.position = gameObject.transform.position;
    }

    /// <summary>
    /// アニメの名前と対応番号を配列に入れておく
    /// </summary>
    private void SetAnimeNo()
    {
        // ANIME_COUNT sets the array size; it must not exceed the six names, or AnimeName[i]
        // throws.
        AnimeNo = new int[(int)EN_PLAYER_ANIME.ANIME_COUNT];
        for (int i = 0; i < (int)EN_PLAYER_ANIME.ANIME_COUNT; i++)
        {
            AnimeNo[i] = SSRoot_Anime.IndexGetAnimation(AnimeName[i]);
        }
    }

    /// <summary>
    /// タップ押した時の処理
    /// </summary>
    public void TapDown()
    {
        // Records that a press began, so TapUp only acts on a release that follows a press.
        TapDousaFlg = true;
        switch (Player_Status)
        {
            case EN_PLAYER_STATUS.RUN:
                //ジャンプ
                AtkCt = MaxAtkCount;
                JumpAnimeStart();
                Player_Status = EN_PLAYER_STATUS.JUMP;
                SetAnimaPos(false);
                if (Player_LR == EN_PLAYER_LR.LEFT)
                {
                    //左から右へ動く
                    gameObject.transform.localRotation = JumpRQuaternion;
                    // Linear Catmull-Rom path over JumpTime seconds; on completion the player
                    // lands on the right, runs again, hides the charge gauge and stops the anima
                    // attack.
                    JumpTween = gameObject.transform.DOLocalPath(LRJumpPaths, JumpTime, PathType.CatmullRom, PathMode.TopDown2D).SetEase(Ease.Linear)
                        .OnComplete(() =>
                        {
                            Player_LR = EN_PLAYER_LR.RIGHT;
                            Player_Status = EN_PLAYER_STATUS.RUN;
                            RunAnimeStart();
                            gameObject.transform.localRotation = RunRQuaternion;
                            SetAnimaPos(true);

                            AtkGageSc.gameObject.SetActive(false);
                            //アニマ攻撃停止
                            AnimaSc.AnimaAtkStop();
                        });
                }
                else
                {
                    //右から左へ動く
                    gameObject.transform.localRotation = JumpLQuaternion;
                    // Mirror of the left-to-right jump, landing on the left.
                    JumpTween = gameObject.transform.DOLocalPath(RLJumpPaths, JumpTime, PathType.CatmullRom, PathMode.TopDown2D).SetEase(Ease.Linear)
                        .OnComplete(() =>
                        {
                            Player_LR = EN_PLAYER_LR.LEFT;
                            Player_Status = EN_PLAYER_STATUS.RUN;
                            RunAnimeStart();
                            gameObject.transform.localRotation = RunLQuaternion;

                            AtkGageSc.gameObject.SetActive(false);
                            SetAnimaPos(true);
                            //アニマ攻撃停止
                            AnimaSc.AnimaAtkStop();
                        });
                }
                break;

            // AtkStart does nothing when AtkCt is 0, so a spent jump cannot fire again until the
            // next jump or a hit refills the count.
            case EN_PLAYER_STATUS.JUMP:
                //攻撃起動
                AtkStart();
                break;

            case EN_PLAYER_STATUS.ATK:
                //攻撃時は、タップの振動関係なく、新しく押した時。アニメ攻撃中ストップのフラグをおろす
                AtkStopFlg = false;
                break;
        }
    }

    /// <summary>
    /// タップを離した時の処理
    /// </summary>
    public void TapUp()
    {
        //タップした時の振動してなかったら処理しない
        if (!TapDousaFlg)
        {
            return;
        }

        TapDousaFlg = false;
        switch (Player_Status)
        {
            // Releasing while firing only requests the stop; Update applies it once the animation
            // reaches its switch point.
            case EN_PLAYER_STATUS.ATK:
                //指を話したときに、攻撃アニメを止める
                AtkStopFlg = true;
                break;
        }
    }
    /// <summary>
    /// 通常状態のアニメに変更。ジャンプか移動中のアニメ
    /// </summary>
    private void ChangeAnime()
    {
        // In ATK or an end status the current animation is left unchanged.
        if(Player_Status == EN_PLAYER_STATUS.JUMP)
        {
            JumpAnimeStart();
        }
        else if(Player_Status == EN_PLAYER_STATUS.RUN)
        {
            RunAnimeStart();
        }
    }

    /// <summary>
    /// ランアニメの再生
    /// </summary>
    private void RunAnimeStart()
    {
        // Each normal animation start clears MutekiAnime_Flg, so the play-end callback no longer
        // switches animations once a damage animation has been replaced.
        Player_Anime = EN_PLAYER_ANIME.RUN;
        SSRoot_Anime.AnimationPlay(AnimeNo[(int)EN_PLAYER_ANIME.RUN], 0, -1, 1f);
        MutekiAnime_Flg = false;
    }

    /// <summary>
    /// ジャンプアニメの再生
    /// </summary>
    private void JumpAnimeStart()
    {
        Player_Anime = EN_PLAYER_ANIME.JUMP;
        SSRoot_Anime.AnimationPlay(AnimeNo[(int)EN_PLAYER_ANIME.JUMP], 0, -1, 1f);
        MutekiAnime_Flg = false;
    }

    /// <summary>
    /// 攻撃の時のアニメ再生
    /// </summary>
    private void AtkAnimeStart()
    {
        Player_Anime = EN_PLAYER_ANIME.ATK;
        // Playback speed comes from the anima kind's PlayerAtkSpeed, so it also sets how often the
        // user-data frames fire shots.
        SSRoot_Anime.AnimationPlay(AnimeNo[(int)Player_Anime], 0, -1, ExAnimaData[(int)RunMSc.AnimaKind].PlayerAtkSpeed, Script_SpriteStudio_Root.PlayStyle.NO_CHANGE);
        MutekiAnime_Flg = false;
    }

    /// <summary>
    /// ダメージ食らったときのアニメ再生
    /// </summary>
    private void DamageUketaAnimeStart()
    {
        // RUN uses the running damage animation; every other status uses the jumping one.
        if (Player_Status == EN_PLAYER_STATUS.RUN)
        {
            Player_Anime = EN_PLAYER_ANIME.DAMAGE_RUN;
        }
        else
        {
            Player_Anime = EN_PLAYER_ANIME.DAMAGE_JUMP;
        }
        SSRoot_Anime.AnimationPlay(AnimeNo[(int)Player_Anime], 1, -1, 1f);
    }

    /// <summary>
    /// 死にアニメ再生
    /// </summary>
    private void DieAnimeStart()
    {
        Player_Anime = EN_PLAYER_ANIME.DIE;
        SSRoot_Anime.AnimationPlay(AnimeNo[(int)EN_PLAYER_ANIME.DIE], 1, -1, 1f);
        MutekiAnime_Flg = false;
    }

    /// <summary>
    /// 攻撃を始める時の設定
    /// </summary>
    private void AtkStart()
    {
        // With shots left one is spent at once: from a full count of 10 the gauge appears, AtkCt
        // drops to 9 and the fill shows 0.9. AtkFirstFlg then makes the first AtkFunc callback
        // skip its own decrement, so that first bullet is not counted twice.
        if (AtkCt > 0)
        {
            AtkStopFlg = false;
            AtkFirstFlg = true;
            AtkFirestEndFlg = false;
            if (AtkCt == MaxAtkCount)
            {
                AtkGageSc.gameObject.SetActive(true);
            }
            AtkAnimeStart();
            AtkCt--;
            Player_Status = EN_PLAYER_STATUS.ATK;
            // The path tween stays paused in mid-air during the attack and is resumed by Update or
            // HpChange.
            JumpTween.Pause();
            AtkGageSc.SetMyFillImage(((float)AtkCt / MaxAtkCount));

            //アニマの攻撃スタート
            AnimaSc.AnimaAtkStart();
        }
    }

    /// <summary>
    /// アニメから実行。攻撃力などはプレイヤーデータから持ってくる
    /// </summary>
    private void AtkFunc()
    {
        // Each user-data 1 frame fires one bullet; after the first, each costs a shot (9 to 8,
        // fill 0.8), and at 0 the attack is set to stop at the next switch point.
        CreateTama();
        if (!AtkFirstFlg)
        {
            AtkCt--;
            AtkGageSc.SetMyFillImage(((float)AtkCt / MaxAtkCount));

        }
        else
        {
            AtkFirstFlg = false;
        }
        if (AtkCt <= 0)
        {
            AtkStopFlg = true;
        }
    }

    /// <summary>
    /// パワーアップ増減
    ///プラスで上がるようにしてマイナスを入れるときは+などに
    /// </summary>
    /// <param name="ch">プラマイ</param>
    public void PowerUpChange(int ch)
    {
        PowerUpGetParticle.Play();
        // ch is added only while the result stays at 0 or above and strictly below PowerUpLimit.
        // For example, with a limit of 3 and ch of 1, the level can go from 0 to 1 and from 1 to 2,
        // but never reach 3. The particle plays either way.
        if (PowerUpLv < PowerUpLimit - ch && PowerUpLv + ch >= 0)
        {
            // PowerUpLv offsets the bullet pool index in CreateTama, so this range decides which
            // pools can be used.
            PowerUpLv += ch;
        }
    }

    /// <summary>
    /// 攻撃威力決めて弾出す
    /// </summary>
    private void CreateTama()
    {
        // The sound follows which level range of normal, kakusan or big the anima kind falls in;
        // any other kind plays the SP sound.
        if (EN_ANIMA_KIND.EN_NORMAL_LV1 <= RunMSc.AnimaKind && RunMSc.AnimaKind <= EN_ANIMA_KIND.EN_NORMAL_LV3)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_NORMAL);
        }
        else if (EN_ANIMA_KIND.EN_KAKUSAN_LV1 <= RunMSc.AnimaKind && RunMSc.AnimaKind <= EN_ANIMA_KIND.EN_KAKUSAN_LV3)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_KAKUSAN);
        }
        else if (EN_ANIMA_KIND.EN_BIG_LV1 <= RunMSc.AnimaKind && RunMSc.AnimaKind <= EN_ANIMA_KIND.EN_BIG_LV3)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_BIG);
        }
        else
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_SP);
        }

        //弾力オブジェクト作成して
        Vector3 pos = AtkPosObj.transform.position;
        // z is zeroed so the bullet sits on the 2D plane whatever the depth of the muzzle object.
        pos.z = 0;
        // Each power-up level draws from its own pool, one step past PLAYER_TAMA_P1 per level; an
        // empty pool returns null and the shot is skipped after logging.
        GameObject clone = RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.PLAYER_TAMA_P1 + PowerUpLv].GetInstance();
        if (clone != null)
        {
            clone.transform.position = pos;

            //プレイヤーデータから攻撃力とか持ってきて弾に渡す
            PlayerTamaMatomeScript cloneSc = clone.GetComponent<PlayerTamaMatomeScript>();
            for (int i = 0; i < cloneSc.PlayerTamaSc.Length; i++)
            {
                // Every part of the bullet group gets the same power, coefficient and this
                // player's object.
                cloneSc.PlayerTamaSc[i].SetPlayerTamaData(Atk, AtkKeisuu, gameObject);
            }
        }
        else
        {
            Debug.LogError("プレイヤーの弾が足りてないよ");
        }
    }

    /// <summary>
    /// アニメのコールバック。主に攻撃
    /// </summary>
    /// <param name="InstanceRoot"></param>
    /// <param name="PartsName"></param>
    /// <param name="PartsID"></param>
    /// <param name="AnimationNo"></param>
    /// <param name="FrameNoDecode"></param>
    /// <param name="FrameNoKeyData"></param>
    /// <param name="Data"></param>
    /// <param name="FlagWayBack"></param>
    public void AnimeUserFunc(Script_SpriteStudio_Root InstanceRoot, string PartsName, System.Int32 PartsID, System.Int32 AnimationNo,
            int FrameNoDecode, int FrameNoKeyData, Library_SpriteStudio.Data.AttributeUserData Data, bool FlagWayBack)
    {
        // Only numeric user data is used: 1 runs AtkFunc, 2 marks the point where Update may end
        // the attack, and other values are ignored.
        if (Data.IsNumber)
        {
            if (Data.Number == 1)
            {
                //フレーム番号が設定の時に、スクリプトの攻撃可能実行。実際に弾出すわけじゃない
                AtkFunc();
            }
            else if (Data.Number == 2)
            {
                //攻撃切り替えが出来るように
                AtkFirestEndFlg = true;
            }
        }
    }

    /// <summary>
    /// ダメージアニメの終了を呼んで戻すコールバック
    /// </summary>
    /// <param name="InstanceRoot"></param>
    /// <param name="ObjectControl"></param>
    /// <returns></returns>
    public bool FunctionCallBackPlayEnd(Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl)
    {
        //ゴール到達、もしくはゲームオーバーの時はアニメ関係ない。MutekiAnime_Flgは込みなのは元々下でチェックしてたModeから
        //例外でエラー出てたから
        if (Player_Status < EN_PLAYER_STATUS.DIE && MutekiAnime_Flg)
        {
            //ダメージ受けた時にアニメを戻しておく
            ChangeAnime();
        }
        return true;
    }

    /// <summary>
    /// レベルアップのアニメの終了コールバック
    /// </summary>
    /// <param name="InstanceRoot"></param>
    /// <param name="ObjectControl"></param>
    /// <returns></returns>
    public bool LevelUpCallBackEnd(Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl)
    {
        // Hides the level-up light when its animation finishes; GetExp and GetEsa show it again.
        LevelUpSSRoot.gameObject.SetActive(false);
        return true;
    }

    /// <summary>
    /// プレイヤーのHPを描画
    /// </summary>
    private void DrawHp()
    {
        // Shows the first NowHp hearts and hides the rest; e.g. NowHp 3 with five images shows
        // indices 0 to 2.
        for(int i = 0; i < PlayerHpImage.Length; i++)
        {
            if(i < NowHp)
            {
                PlayerHpImage[i].SetActive(true);
            }
            else
            {
                PlayerHpImage[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// プレイヤーとの当たり判定の許可不許可のフラグ
    /// </summary>
    /// <param name="flg"></param>
    public void PlayerAtarihantei(bool flg)
    {
        MyCollider.enabled = flg;
    }

    /// <summary>
    /// バトル終了時に、当たり判定を切る。終わった後に反応するのを防ぐ
    /// </summary>
    public void BattleClear()
    {
        MyCollider.enabled = false;
    }

    /// <summary>
    /// HPの増減を処理する関数
    /// </summary>
    /// <param name="ch_hp"></param>
    public void HpChange(int ch_hp)
    {
        //ゲームオーバー、ゴール到達した場合は無視
        if(Player_Status >= EN_PLAYER_STATUS.DIE)
        {
            return;
        }

        // Healing is clamped to MaxHp; damage is not clamped here, and the death branch sets NowHp
        // to 0.
        NowHp += ch_hp;
        if(NowHp > MaxHp)
        {
            NowHp = MaxHp;
        }

        //ダメージ食らったらダメージ受けたってマーク出すように
        if (ch_hp <= 0)
        {
            // Any change of zero or less counts as damage, both for this marker and for the
            // invincibility below.
            RunMSc.DamageDraw();
        }

        if (NowHp <= 0)
        {
            //ダメージ受けた状態で死んだら前向くように
            if (Player_Anime == EN_PLAYER_ANIME.RUN)
            {
                gameObject.transform.localRotation = JumpRQuaternion;
            }

            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM_NON_LOOP(EN_BGM_KIND.BGM_GAMEOVER);
            //死んだらダメージ食らうモーションを入れて死にのモーション
            DamageUketaAnimeStart();
            // NowHp is fixed at 0 so DrawHp hides every heart.
            NowHp = 0;
            DieAnimeStart();
            MahoujinObj.SetActive(false);
            AtkGageSc.gameObject.SetActive(false);

            //アニマ攻撃停止
            AnimaSc.AnimaAtkStop();

            AnimaSc.gameObject.SetActive(false);

            // The path tween is also killed through JumpTween, and both colliders are disabled so
            // no hits or item pickups reach the dead player.
            DOTween.Kill(gameObject);
            if(JumpTween != null)
            {
                JumpTween.Kill();
            }
            MyCollider.enabled = false;
            ItemGetCollider.enabled = false;
            gameObject.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
            // GAMEOVER is outside the RUN, JUMP and ATK cases, so TapDown and TapUp stop reacting.
            Player_Status = EN_PLAYER_STATUS.GAMEOVER;
            RunMSc.GameOver();
            DrawHp();
        }
        else
        {
            DrawHp();
            //ダメージ食らった場合に、無敵時間とアニメとか設定
            if (ch_hp <= 0)
            {
                // Taking damage refills the shot count. If the hit landed mid-attack, the attack
                // state is reset and the paused jump is resumed as a jump.
                MutekiTime = BaseMutekiTime;
                Muteki_Flg = true;
                AtkCt = MaxAtkCount;
                if (Player_Status == EN_PLAYER_STATUS.ATK)
                {
                    AtkFirstFlg = false;
                    AtkFirestEndFlg = false;

                    //ジャンプ移動再開
                    if (!JumpTween.IsPlaying())
                    {
                        JumpTween.Play();
                    }
                    Player_Status = EN_PLAYER_STATUS.JUMP;
                }
                // MutekiAnime_Flg is set after DamageUketaAnimeStart, so when the damage animation
                // ends the play-end callback restores the run or jump animation.
                DamageUketaAnimeStart();
                MutekiAnime_Flg = true;
            }
        }
        
    }

    /// <summary>
    /// 当たり判定ダメージタグに触れた時にHPダメージ
    /// </summary>
    /// <param name="other"></param>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Contacts are ignored during invincibility, so a hit costs one HP and further contacts
        // are ignored until it ends.
        if (Player_Status >= EN_PLAYER_STATUS.DIE || Muteki_Flg)
        {
            return;
        }

        //ダメージ処理は当たり判定で
        if (other.gameObject.CompareTag("TekiTag"))
        {
            HpChange(-1);
        }
    }

    /// <summary>
    /// レベルアップに必要な経験値を入手
    /// </summary>
    /// <param name="exp_num">経験値数</param>
    public void GetExp(double exp_num)
    {
        // AddExp reports whether a level was gained; a level up recomputes MaxHp, the shot limit,
        // attack power and the power-up limit but leaves NowHp and the current AtkCt as they are.
        var lvup = PDataMSc.AddExp(exp_num);
        if (lvup)
        {
            PlayerDataChange();
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_LEVEL_UP);
            //レベルアップしたら光出してエフェクト出す
            LevelUpParticle.Play();
            LevelUpSSRoot.gameObject.SetActive(true);
            // Animation index 1 of the level-up effect is used for player levels; GetEsa plays
            // index 0.
            LevelUpSSRoot.AnimationPlay(1, 1, -1, 0f);
            LevelUpCollider.enabled = true;
            // The collider is switched off by method name after one second, so renaming
            // DisableLevelUpCollider breaks this call without a compile error.
            Invoke("DisableLevelUpCollider", 1.0f);
            DrawPlayerLv();
        }
        DrawPlayerExp();
    }

    /// <summary>
    /// アニマのレベルアップに必要な経験値を入手
    /// </summary>
    /// <param name="esa_num">経験値</param>
    public void GetEsa(int esa_num)
    {
        // Same flow for the anima's level; a level up recomputes the pull range, attack pattern,
        // power and interval.
        var lvup = PDataMSc.AddAnimaExp(esa_num);
        if (lvup)
        {
            AnimaDataChange();
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_LEVEL_UP);
            //レベルアップしたら光出してエフェクト出す
            LevelUpParticle.Play();
            LevelUpSSRoot.gameObject.SetActive(true);
            LevelUpSSRoot.AnimationPlay(0, 1, -1, 0f);
            LevelUpCollider.enabled = true;
            Invoke("DisableLevelUpCollider", 1.0f);
            DrawAnimaLv();
        }
        DrawAnimaExp();
    }

    /// <summary>
    /// レベルアップの当たり判定を切る
    /// </summary>
    private void DisableLevelUpCollider()
    {
        LevelUpCollider.enabled = false;
    }



    //以下、プレイヤーデータの更新関連


    /// <summary>
    /// プレイヤーデータを全部初期化
    /// </summary>
    private void CreatePlayerData()
    {
        // PlayerDataChange sets MaxHp and MaxAtkCount, which Start copies into NowHp and AtkCt
        // right after this returns.
        ReqMutekiTime();
        PlayerDataChange();
        // Scaled once per Start by the anima kind's PlayerSpeed; a value of 0.8 turns a 1 s jump
        // into 0.8 s.
        JumpTime *= ExAnimaData[(int)RunMSc.AnimaKind].PlayerSpeed;
        AnimaDataChange();

        DrawPlayerLv();
        DrawPlayerExp();
        DrawAnimaLv();
        DrawAnimaExp();
    }

    /// <summary>
    /// ゲーム画面のプレイヤーレベル描画
    /// </summary>
    private void DrawPlayerLv()
    {
        // Levels are stored 0-based and shown 1-based.
        RunMSc.SetPlayerLvText(PDataMSc.GameData.PlayerLv + 1);
    }

    /// <summary>
    /// ゲーム画面のプレイヤー経験値描画
    /// </summary>
    private void DrawPlayerExp()
    {
        // Fill is the share of the level already earned: 25 remaining of 100 needed gives 1 - 0.25
        // = 0.75.
        RunMSc.SetPlayerExpSlider(1 - (float)(PDataMSc.GameData.NextPlayerLvExp / ExPlayerData[PDataMSc.GameData.PlayerLv].NextExp));
    }

    /// <summary>
    /// ゲーム画面のアニマレベル描画
    /// </summary>
    private void DrawAnimaLv()
    {
        RunMSc.SetAnimaLvText(PDataMSc.GameData.AnimaLv + 1);
    }

    /// <summary>
    /// ゲーム画面のアニマ経験値描画
    /// </summary>
    private void DrawAnimaExp()
    {
        // Same as DrawPlayerExp for the anima; the double cast makes the division fractional.
        RunMSc.SetAnimaExpSlider(1 - (float)((double)PDataMSc.GameData.NextAnimaLvExp / ExAnimaLvData[PDataMSc.GameData.AnimaLv].NextExp));
    }

    /// <summary>
    /// 無敵時間計算。スキルなどで変化
    /// </summary>
    private void ReqMutekiTime()
    {
        // A one-second base scaled by the passive; a passive of 0.5 gives 1.5 s of invincibility.
        BaseMutekiTime = 1f;
        //受プレイヤー無敵時間増加で係数かかる
        BaseMutekiTime *= (float)(1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_MUTEKI_TIME_UP]);
    }

    /// <summary>
    /// プレイヤーデータの変更
    /// </summary>
    private void PlayerDataChange()
    {
        int p_lv = PDataMSc.GameData.PlayerLv;
        MaxHp = ExPlayerData[p_lv].Hp;
        //受プレイヤー最大HP増加で足す
        MaxHp += Mathf.RoundToInt((float)PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_HP_UP]);
        // The ad reward adds one heart for NORMAL and two for TOKUSHU; e.g. a table HP of 3 with
        // no passive and NORMAL gives 4.
        if (RunMSc.KoukokuKouka == EN_DOUGAKOUKOKU_KIND.NORMAL)
        {
            MaxHp++;
        }
        else if (RunMSc.KoukokuKouka == EN_DOUGAKOUKOKU_KIND.TOKUSHU)
        {
            MaxHp += 2;
        }
        // MaxHp is capped at 5 after all bonuses, with an error logged.
        if(MaxHp > 5)
        {
            Debug.LogError("プレイヤーの最大HPが増えすぎ");
            MaxHp = 5;
        }
        // Both read RunMSc and the passives, so RunMSc must already be set.
        ReqAtkCt(p_lv);
        ReqAtk(p_lv);
        //アニマ関係なので
        PowerUpLimit = ExPlayerData[p_lv].PowerUpLimit;
    }
    
    /// <summary>
    /// プレイヤー攻撃威力計算
    /// </summary>
    /// <param name="plv"></param>
    private void ReqAtk(int plv)
    {
        Atk = ExPlayerData[plv].AtkNum;
        //受プレイヤー攻撃増加で係数増加
        Atk *= 1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_ATK_UP];
        AtkKeisuu = ExPlayerData[plv].AtkKeisuu;
    }

    /// <summary>
    /// プレイヤー攻撃制限回数計算
    /// </summary>
    /// <param name="plv"></param>
    private void ReqAtkCt(int plv)
    {
        // The per-level shot list is read at the anima kind minus one, then the rounded passive is
        // added, e.g. 8 plus 1.6 gives 10.
        MaxAtkCount = ExPlayerData[plv].AtkCt[(int)RunMSc.AnimaKind - 1];
        //受プレイヤー攻撃回数増加で増加。最後の取得が加算分なので、ダロチ取得数で加算調整可能
        MaxAtkCount += Mathf.RoundToInt((float)PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_ATKNUM_UP]);
    }

    /// <summary>
    /// アニマ攻撃の攻撃方法を変更。アトラクションモードとマルチモードで攻撃方法が変わる
    /// </summary>
    /// <param name="alv"></param>
    private void ReqAnimaAtkPatarn(int alv)
    {
        // The pattern number comes from the anima level table and is only passed on to the anima
        // script.
        int atk_patarn = ExAnimaLvData[alv].AtkPatarn;
        AnimaSc.SetAnimaAtkPatarn(atk_patarn);
    }

    /// <summary>
    /// アニマ攻撃威力計算
    /// </summary>
    /// <param name="plv"></param>
    private void ReqAnimaAtk(int plv)
    {
        // Uses the player level's attack, not the anima level: e.g. 10 × (1 + 0) × 0.3 gives 3,
        // sent with the same coefficient the player's bullets use.
        double anima_atk = ExPlayerData[plv].AtkNum;
        //アニマ攻撃増加でさらに増額
        anima_atk *= 1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_ANIMA_ATK_UP];
        AnimaSc.SetAnimaAtk(anima_atk * AnimaAtkBai, ExPlayerData[plv].AtkKeisuu);
    }

    /// <summary>
    /// アニマ攻撃の間隔計算
    /// </summary>
    /// <param name="alv"></param>
    private void ReqAnimaAtkKankaku(int alv)
    {
        // Interval = 0.5 × table factor × (1 + passive); e.g. a factor of 2 and a passive of 0
        // give 1.0 s.
        float anima_atk_kankaku = AnimaAtkKankakuBase * ExAnimaLvData[alv].AtkKankaku;
        //アニマ攻撃の間隔受動で酒が中なので割ってるから、増加なら短くなる
        anima_atk_kankaku *= (float)(1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_ANIMA_ATKKANKAKU_UP]);
        AnimaSc.SetAnimaAtkKankaku(anima_atk_kankaku);
    }

    /// <summary>
    /// アニマ更新用の関数
    /// </summary>
    private void AnimaDataChange()
    {
        // Pull range, pattern and interval follow the anima level; attack power follows the player
        // level.
        int a_lv = PDataMSc.GameData.AnimaLv;
        int p_lv = PDataMSc.GameData.PlayerLv;
        ReqItemHikiyose(a_lv);
        ReqAnimaAtkPatarn(a_lv);
        ReqAnimaAtk(p_lv);
        ReqAnimaAtkKankaku(a_lv);
    }

    /// <summary>
    /// アニマレベルの引き寄せ距離計算
    /// </summary>
    /// <param name="alv"></param>
    private void ReqItemHikiyose(int alv)
    {
        // Range = kind base × level factor × (1 + passive).
        ItemuSuitoriKyori = ExAnimaData[(int)RunMSc.AnimaKind].HikiyoseBase * ExAnimaLvData[alv].Hikiyose;
        //アニマの引き寄せ距離が受動で変化するので
        ItemuSuitoriKyori *= (float)(1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_SUIYOSE_UP]);
        //ミミちゃんの黒い魔方陣が大きすぎるのでだんだん小さくなるようにしてる
        float scale = (ItemuSuitoriKyori - 0.6f) * 0.91666f + 0.3f;
        // The scale is linear in the range: 0.6 maps to 0.3 and 1.8 to about 1.4.
        MahoujinObj.transform.localScale = new Vector3(scale, scale, 1.0f);
    }

    /// <summary>
    /// 攻撃時とダメージ関係モーション時の位置と向きの補正
    /// </summary>
    /// <param name="run_flg"></param>
    private void SetAnimaPos(bool run_flg)
    {
        // true places the anima for running (rotated 90 degrees), false for jumping or attacking
        // (no rotation).
        if (run_flg)
        {
            AnimaObj.transform.localPosition = AnimaRunPos;
            AnimaObj.transform.localRotation = AnimaRunQuaternion;
        }
        else
        {
            AnimaObj.transform.localPosition = AnimaJumpPos;
            AnimaObj.transform.localRotation = AnimaJumpQuaternion;
        }
    }
}
