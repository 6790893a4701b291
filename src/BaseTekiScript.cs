/*
 * Plays an enemy's idle, attack and death animations through SmoothMoves when SmoothMoveFlg is set
 * and SpriteStudio otherwise, and writes the resulting status into the linked TekiScript.
 * SetTekiScript must run before any attack, death or callback path, since each reads or writes
 * MyTekiSc. With SmoothMoves the attack coroutine returns to idle after the clip's length and
 * death is a tween that ends by deactivating the object; with SpriteStudio, user data numbered 1
 * starts the attack and the play-end callback either restores idle or, after FadeStart,
 * deactivates.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using SmoothMoves;
using static Library_SpriteStudio.Control;

public class BaseTekiScript : MonoBehaviour
{
    public EN_TEKI_TYPE TekiType;

    public ST_ATK_DATA[] AtkData;
    public EN_TEKI_MOVE TekiMovePatarn;

    public ParticleSystem DieParticle;
    public GameObject AtkPointObj;

    [HeaderAttribute("SmoothMoves")]
    public bool SmoothMoveFlg;      //SmoothMovesを使用する奴を1にする

    public string anime_no;
    public BoneAnimation BoneAni;

    [HideInInspector]
    public string AtkAnimeString;
    [HideInInspector]
    public string IdleAnimeString;

    [HeaderAttribute("SpriteStudio")]
    public Script_SpriteStudio_Root SSAniRoot;

    public float AtkAnimeWaitTime = 0.5f;
    private float Ani_Fade;

    [HideInInspector]
    public List<Collider2D> MyColliders;
    [HideInInspector]
    public TekiScript MyTekiSc;
    private int[] SSAnimeNo;

    private Color Moto_Color;
    private Color Atari_Color;

    private ColorBlendOverwrite AnimeColorBelnd;

    private bool DieFlg;

    private void Awake()
    {
        MyColliders = new List<Collider2D>();



        if (SmoothMoveFlg)
        {
            //アニメーション名が指定されてない場合はアニメ1からゲットする
            if (string.IsNullOrEmpty(anime_no))
            {
                // A blank anime_no is taken from the text after the first underscore of clip 0's
                // name, e.g. Idle_3 gives 3, so that clip name must contain an underscore.
                string anm = BoneAni.GetAnimationClipName(0);
                anime_no = anm.Split('_')[1];
            }

            AtkAnimeString = "Atk_" + anime_no;
            IdleAnimeString = "Idle_" + anime_no;
        }
        else
        {
            //SS
            SSAnimeNo = new int[3];
            // Slots 0, 1 and 2 hold the attack, die and idle animation numbers, in that order
            // everywhere below.
            SSAnimeNo[0] = SSAniRoot.IndexGetAnimation("anime_Atk");
            SSAnimeNo[1] = SSAniRoot.IndexGetAnimation("anime_Die");
            SSAnimeNo[2] = SSAniRoot.IndexGetAnimation("anime_Idle");
        }
    }

    void Start()
    { 
        DieFlg = false;

        //SS
        //カラー設定用関数
        Moto_Color = Color.white;
        Atari_Color = new Color(1.0f, 0.3f, 0.3f);

        if (!SmoothMoveFlg)
        {
            // Both callbacks are attached only for SpriteStudio; SmoothMoves uses the coroutine
            // and tween instead.
            SSAniRoot.FunctionUserData = AnimeUserFunc;

            SSAniRoot.FunctionPlayEnd = FunctionCallBackPlayEnd;


   
            AnimeColorBelnd = SSAniRoot.DataGetColorBlendOverwrite();        //アニメーション中のデータ(パーツ単位)にアクセス
            AnimeColorBelnd.SetOverall(Library_SpriteStudio.KindColorOperation.NON, ref Moto_Color);        //頂点カラー初期化

        }

        IdleAnime();
    }

    public void SetTekiScript(GameObject go)
    {
        MyTekiSc = go.GetComponent<TekiScript>();

    }

    public void IdleAnime()
    {

        if (SmoothMoveFlg)
        {
            BoneAni.CrossFade(IdleAnimeString);
        }
        else
        {
            //ss
            SSAniRoot.AnimationPlay(SSAnimeNo[2], 0,
            -1,
            0.0f,
            Script_SpriteStudio_Root.PlayStyle.NO_CHANGE,
            string.Empty,
            int.MinValue,
            string.Empty,
            int.MaxValue);


        }



    }
    //ss
    public void SetMeshColor(bool hit_flg)
    {
        if (SmoothMoveFlg)
        {
            // The hit tint is (1, 0.3, 0.3); SpriteStudio applies it with MIX and clears it with
            // NON.
            if (hit_flg)
            {
                BoneAni.SetMeshColor(Atari_Color);
            }
            else
            {
                BoneAni.SetMeshColor(Moto_Color);
            }
        }
        else
        {
            if (hit_flg)
            {
                AnimeColorBelnd.SetOverall(Library_SpriteStudio.KindColorOperation.MIX, ref Atari_Color);        //頂点カラー初期化
            }
            else
            {
                AnimeColorBelnd.SetOverall(Library_SpriteStudio.KindColorOperation.NON, ref Moto_Color);        //頂点カラー初期化
            }
        }
    }
    public void FadeStart()
    {
        if (SmoothMoveFlg)
        {
            BoneAni.Stop();
            Ani_Fade = 1.0f;

            // Alpha tweens from 1 to 0 over one second with the red hit tint redrawn each step; on
            // completion the object is marked DESTROY and deactivated.
            DOTween.To(() => Ani_Fade, (num) => Ani_Fade = num, 0.0f, 1.0f).OnUpdate(() =>
            {
                BoneAni.SetMeshColor(new Color(1.0f, 0.3f, 0.3f, Ani_Fade));
            }).OnComplete(() =>
            {
                transform.DOKill();

                MyTekiSc.Teki_Status = EN_TEKI_STATUS.DESTROY;

                gameObject.SetActive(false);
            });
        }
        else
        {
            // Makes the next play-end callback deactivate the object instead of returning to idle.
            DieFlg = true;
            //ss
            SSAniRoot.AnimationPlay(SSAnimeNo[1], 1,
           -1,
           0.0f,
           Script_SpriteStudio_Root.PlayStyle.NO_CHANGE,
           string.Empty,
           int.MinValue,
           string.Empty,
           int.MaxValue);

        }
    }



    public void DieParticleStart()
    {
        DieParticle.Play();
    }

    public void AtkAnimePlayCoro()
    {
        StartCoroutine(AtkAnimePlay());
    }

    IEnumerator AtkAnimePlay()
    {
        if (SmoothMoveFlg)
        {
            // Stopping a running attack clip lets a repeated call restart it from the beginning.
            if (BoneAni.IsPlaying(AtkAnimeString))
            {
                BoneAni.Stop();
            }

            MyTekiSc.Teki_Status = EN_TEKI_STATUS.ATK;

            BoneAni.CrossFade(AtkAnimeString);
            MyTekiSc.AtkWaitCt = AtkAnimeWaitTime;

            yield return new WaitForSeconds(BoneAni[AtkAnimeString].length);

            // Returns to idle only if the status has not moved to DIE or beyond during the
            // clip, e.g. by dying.
            if (MyTekiSc.Teki_Status < EN_TEKI_STATUS.DIE &&　BoneAni != null)
            {
                BoneAni.CrossFade(IdleAnimeString);
                MyTekiSc.Teki_Status = EN_TEKI_STATUS.IDLE;

                //もし連続移動処理だったら
                if (MyTekiSc.RenzokuCt > 0)
                {
                    // Each return to idle while RenzokuCt is positive zeroes TekiAtkCt and spends
                    // one count, so RenzokuCt 2 covers two such resets.
                    MyTekiSc.TekiAtkCt = 0.0f;
                    MyTekiSc.RenzokuCt--;
                }


            }

        }
        else
        {
            // Here the return to idle is left to FunctionCallBackPlayEnd.
            MyTekiSc.Teki_Status = EN_TEKI_STATUS.ATK;
            SSAniRoot.AnimationPlay(SSAnimeNo[0], 1,
                -1,
                0.0f,
                Script_SpriteStudio_Root.PlayStyle.NO_CHANGE,
                string.Empty,
                int.MinValue,
                string.Empty,
                int.MaxValue);
        }
    }

    public void ColliderOnOff(bool tb)
    {
        for (int i = 0; i < MyColliders.Count; i++)
        {
            MyColliders[i].enabled = tb;
        }
    }


    public void AnimeUserFunc(Script_SpriteStudio_Root InstanceRoot, string PartsName,
    int PartsID, int AnimationNo, int FrameNoDecode, int FrameNoKeyData,
    Library_SpriteStudio.Data.AttributeUserData Data, bool FlagWayBack)
    {
        if (Data.IsNumber)
        {
            // Only numeric user data equal to 1 starts an attack, and never once the status has
            // reached DIE.
            if (Data.Number == 1)
            {
                if (MyTekiSc.Teki_Status < EN_TEKI_STATUS.DIE)
                {
                    MyTekiSc.AtkStart();
                }
            }
        }
    }

    public bool FunctionCallBackPlayEnd(Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl)
    {
        // After FadeStart the die clip's end deactivates the object; any other clip end restores
        // idle with the same RenzokuCt handling as the coroutine.
        if (DieFlg)
        {
            transform.DOKill();
            MyTekiSc.Teki_Status = EN_TEKI_STATUS.DESTROY;
            gameObject.SetActive(false);
        }
        else
        {
            //ss
            SSAniRoot.AnimationPlay(SSAnimeNo[2], 0,
            -1,
            0.0f,
            Script_SpriteStudio_Root.PlayStyle.NO_CHANGE,
            string.Empty,
            int.MinValue,
            string.Empty,
            int.MaxValue);

            MyTekiSc.Teki_Status = EN_TEKI_STATUS.IDLE;

            //もし連続移動処理だったら
            if (MyTekiSc.RenzokuCt > 0)
            {
                MyTekiSc.TekiAtkCt = 0.0f;
                MyTekiSc.RenzokuCt--;
            }

        }
        return true;

    }
}
