/*
 * Moves a player shot along a set direction every physics step and decides what happens when its
 * trigger touches enemies, barrels or breakable enemy bullets. SetPlayerTamaData must run before
 * use: it clears HitFlg and BakuhatuOnFlg, rotates the shot, scales damage by DamageBai, copies
 * SpVec into the movement vector and caches the PlayerScript that the hit code reads. A normal
 * shot damages an enemy or hits a barrel, spawns a pooled hit effect and deactivates itself
 * through HitDraw. A special shot (SpFlg) instead stops, starts an explosion and hands off to
 * SpCoroutine, which deactivates it later. Update also deactivates it once it leaves the vertical
 * band of ±5.5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class PlayerTamaScript : MonoBehaviour
{
    public bool SpFlg;  //?K?E?Z?????t???O?I???I??
    public SpTamaBakuhatuScript SpBakuhatuSc;
    /// <summary>
    /// True from a special hit until SpCoroutine finishes; while it is true, FixedUpdate leaves the
    /// shot where it is.
    /// </summary>
    private bool BakuhatuOnFlg; //?????????????I???I??
    [SerializeField]
    private GameObject TamaImageObj;    //?摜?̐e?I?u?W?F
    public float Speed = 2.0f;  //?????x
    public float DamageBai = 1f;    //?v???C???[?_???[?W?{??
    [HideInInspector]
    public bool HitFlg; //?q??bool?ɓ?????ĂȂ?????
    [HideInInspector]
    public double Damage;
    [HideInInspector]
    public int DamageKeisuu;    //?_???[?W??Z?p?̌W??
    [HideInInspector]
    public Collider2D MyCollider;
    /// <summary>
    /// Zero until SetPlayerTamaData copies SpVec into it, so the shot does not move before it is
    /// set up.
    /// </summary>
    private Vector3 Speed_vec;
    public int TamaTuyosa = 1;  //???̋C??
    [HideInInspector]
    public PlayerScript PSc;
    /// <summary>
    /// Not normalized, so its length scales the speed: the default (0,1,0) with Speed 2 moves 2
    /// units per second upward.
    /// </summary>
    public Vector3 SpVec = new Vector3(0f, 1f, 0f); //?K?E?Z?e?̔??ˊp

    public float Kakudo;
    private void Awake()
    {
        HitFlg = false;
        MyCollider = GetComponent<Collider2D>();
        BakuhatuOnFlg = false;
    }

    /// <summary>
    /// ?s?[?????????I?u?W?F?̃f?[?^?̐ݒ?
    /// </summary>
    /// <param name="da"></param>　?_???[?W
    /// <param name="da_keisuu"></param>　?_???[?W?̌W???@(1: 100%　2: 200%)
    /// <param name="player_obj"></param>　?菜???v???C???[
    public void SetPlayerTamaData(double da,int da_keisuu,GameObject player_obj)
    {
        HitFlg = false;

        // Kakudo only turns the sprite; FixedUpdate moves the shot along Speed_vec in world space,
        // not along this rotation.
        gameObject.transform.localRotation = Quaternion.Euler(0, 0, Kakudo);
        // For example, da 10 with DamageBai 1.5 stores Damage 15.
        Damage = da * DamageBai;
        DamageKeisuu = da_keisuu;
        Speed_vec = this.SpVec;
        // The hit paths read PSc for pools, statuses and passives, so player_obj must carry a
        // PlayerScript.
        PSc = player_obj.GetComponent<PlayerScript>();
        // Special shots use TamaImageObj in SpHit and SpCoroutine without this check, so they need
        // it assigned.
        if(TamaImageObj != null)
        {
            TamaImageObj.SetActive(true);
        }
        BakuhatuOnFlg = false;
    }


    /// <summary>
    /// ?K?E?Z?q?b?g
    /// </summary>
    /// <param name="other"></param>
    private void SpHit(Collider2D other)
    {
        //?G???K???_??or?????_?@or ?C???_??
        if (other.gameObject.CompareTag("TekiTag")||
            other.gameObject.CompareTag("KayakuDaruTag")||
            other.gameObject.CompareTag("KowareruTekiTamaTag"))
        {
            // Enemies set off the explosion only in IDLE or ATK, or in TOUJYOU while
            // PSc.RunMSc.MugenFlg is set; in any other status the shot passes through. Barrels and
            // breakable enemy bullets set it off in every case.
            if (other.gameObject.CompareTag("TekiTag"))
            {
               
                TekiHitBaiScript TekiHitBai_sc = other.GetComponent<TekiHitBaiScript>();
                if (TekiHitBai_sc != null)
                {
                    //?{?X?̖??G???״????A?]??
                    if (TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.Teki_Status == EN_TEKI_STATUS.IDLE ||
                        TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.Teki_Status == EN_TEKI_STATUS.ATK ||
                        (TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.Teki_Status == EN_TEKI_STATUS.TOUJYOU && PSc.RunMSc.MugenFlg))
                    {

                        //???????̊?{???Đ?
                        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_SP_BAKUHATU, false);

                        TamaImageObj.SetActive(false);
                        SpBakuhatuSc.gameObject.SetActive(true);
                        // Special hits never set HitFlg; turning off this collider is what stops a
                        // second explosion from the same shot.
                        MyCollider.enabled = false;

                        BakuhatuOnFlg = true;

                        SpBakuhatuSc.StartBakuhatu();

                        StartCoroutine(SpCoroutine());
                    }
                }
            }
            else
            {
                //???????̊?{???Đ?
                SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_SP_BAKUHATU, false);

                TamaImageObj.SetActive(false);
                SpBakuhatuSc.gameObject.SetActive(true);
                MyCollider.enabled = false;

                BakuhatuOnFlg = true;

                SpBakuhatuSc.StartBakuhatu();

                StartCoroutine(SpCoroutine());
            }

        }



    }

    /// <summary>
    /// Timeline: the explosion collider stays live for 0.1 s, is switched off, and after another
    /// 0.42 s (0.52 s in total) the shot is deactivated. The image is turned back on so a reused
    /// shot shows its sprite again.
    /// </summary>
    IEnumerator SpCoroutine()
    {
        yield return new WaitForSeconds(0.1f);

        SpBakuhatuSc.MyCollider.enabled = false;

        yield return new WaitForSeconds(0.42f);

        
        BakuhatuOnFlg = false;
        this.gameObject.SetActive(false);

        TamaImageObj.SetActive(true);
    }


    /// <summary>
    /// ?????蔻??
    /// </summary>
    /// <param name="other"></param>
    private void OnTriggerEnter2D(Collider2D other)
    {
        //?I???q?b?g???Ă鎞?͏??????Ȃ?
        if (HitFlg)
        {
            return;
        }

        //?K?E?Z??
        if (SpFlg)
        {
            // Special shots are handled entirely by SpHit, so they skip the enemy damage and
            // barrel logic below.
            SpHit(other);
        }
        else//?ʏ?e
        {
            //?G???K???_??or?????_?@or ?C???_??
            if (other.gameObject.CompareTag("TekiTag"))
            {
                    TekiHitBaiScript TekiHitBai_sc = other.GetComponent<TekiHitBaiScript>();
                if (TekiHitBai_sc != null)
                {

                    //?{?X?̖??G???״????A?]??
                    if (TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.Teki_Status == EN_TEKI_STATUS.IDLE ||
                        TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.Teki_Status == EN_TEKI_STATUS.ATK ||
                        (TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.Teki_Status == EN_TEKI_STATUS.TOUJYOU && PSc.RunMSc.MugenFlg))
                    {
                        // HitDraw marks the shot as used and deactivates it, but the rest of this
                        // method still runs, so the damage below is applied.
                        HitDraw(TekiHitBai_sc.HitType);

                        double weak_bai = 1;
                        // The passive value is added to 1 as a fractional bonus; hits that are not
                        // WEAK keep a multiplier of 1.
                        if (TekiHitBai_sc.HitType == EN_HIT_TYPE.WEAK)
                        {
                            //?U?????パ?b?V?u?X?L??
                            weak_bai *= 1 + PSc.PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_WEAK_ATK_UP];
                        }

                        // Damage already includes DamageBai. For example, Damage 10, HitBai 2 and
                        // an EN_WEAK_ATK_UP passive of 0.5 on a weak spot give 10 * 2 * 1.5 = 30.
                        TekiHitBai_sc.MyBaseTekiScript.MyTekiSc.DamageUketa(Damage * TekiHitBai_sc.HitBai * weak_bai, DamageKeisuu);
                    }

                    
                }
                else
                {
                    // The error is only logged; the shot stays active and keeps flying.
                    Debug.LogError("TekiHitBaiScriptがついていない");
                }
            }
            else if (other.gameObject.CompareTag("KayakuDaruTag"))
            {

                // Barrels are ignored once the player status is DIE or any later
                // value in the enum.
                if(PSc.Player_Status >= EN_PLAYER_STATUS.DIE)
                {
                    // Returning here skips HitDraw, so the shot continues past the barrel
                    // unconsumed.
                    return;
                }

                TaruHitScript TaruHit_sc = other.GetComponent<TaruHitScript>();
                if (TaruHit_sc != null)
                {
                    // Barrels take TamaTuyosa as their hit strength; Damage and DamageKeisuu play
                    // no part here.
                    TaruHit_sc.OyaTaruSc.HitTaru(TamaTuyosa);
                    HitDraw();
                }

            }
        }

        

    }

    /// <summary>
    /// Spawns the same effects as HitDraw but leaves HitFlg, the collider and the active state
    /// unchanged, so the shot keeps going.
    /// </summary>
    public void HitDrawOnly(EN_HIT_TYPE h_type = EN_HIT_TYPE.NORMAL)
    {
        Vector3 instance_pos;
        instance_pos = this.gameObject.transform.position;
        // z is forced to 0 so the effect sits on the 2D play plane whatever depth the shot has.
        instance_pos.z = 0;
        GameObject instance;
        if (h_type == EN_HIT_TYPE.HARD)
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT_KATAI].GetInstance();
        }
        else if (h_type == EN_HIT_TYPE.WEAK)
        {
            //?U????????
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_HIT, false);

            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT_WEEK].GetInstance();
        }
        else
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT].GetInstance();
        }

        if (instance != null)
        {
            instance.transform.position = instance_pos;
        }
    }

    //???????o??
    public void HitDraw(EN_HIT_TYPE h_type = EN_HIT_TYPE.NORMAL)
    {
        // Set first, so that any further trigger contacts are ignored even though the object is
        // deactivated only at the end.
        HitFlg = true;
        Vector3 instance_pos;
        instance_pos = this.gameObject.transform.position;
        instance_pos.z = 0;
        GameObject instance;
        if (h_type == EN_HIT_TYPE.HARD)
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT_KATAI].GetInstance();
        }
        else if (h_type == EN_HIT_TYPE.WEAK)
        {
            //?U????????
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ATK_HIT, false);
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT_WEEK].GetInstance();
        }
        else
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT].GetInstance();
        }


        // When the pool returns null, no effect appears, but the shot is still consumed below.
        if (instance != null)
        {
            instance.transform.position = instance_pos;
        }

        MyCollider.enabled = false;
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// ?菜??????i???j???????蔻??o??
    /// </summary>
    /// <param name="pos"></param>　???????蔻???͒n?`???????R?????`?B???n?`?ʒu???w??
    public void BakuhatuHitDraw(Vector3 pos, EN_HIT_TYPE h_type = EN_HIT_TYPE.NORMAL)
    {
        // Unlike HitDraw, the shot stays active and the effect goes at the caller's pos; WEAK hits
        // play no sound here.
        HitFlg = true;
        Vector3 instance_pos;
        instance_pos = pos;
        instance_pos.z = 0;
        GameObject instance;
        if (h_type == EN_HIT_TYPE.HARD)
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT_KATAI].GetInstance();
        }
        else if (h_type == EN_HIT_TYPE.WEAK)
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT_WEEK].GetInstance();
        }
        else
        {
            instance = PSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT].GetInstance();
        }


        if (instance != null)
        {
            instance.transform.position = instance_pos;
        }


        // Only the collider is disabled, so the shot keeps moving and its sprite stays visible
        // until Update or other code deactivates it.
        MyCollider.enabled = false;

    }

    void Update()
    {
        // Only y is checked; a shot leaving sideways stays active.
        if (this.gameObject.transform.position.y <= -5.5f || 5.5f <= this.gameObject.transform.position.y)
        {
            this.gameObject.SetActive(false);
        }
    }

    void FixedUpdate()
    {

        if (BakuhatuOnFlg == false)
        {
            // Inside FixedUpdate, Time.deltaTime gives the fixed step. For example, Speed 2, SpVec
            // (0,1,0) and a 0.02 s step move the shot 0.04 units per step.
            this.transform.position += (this.Speed_vec * Speed * Time.deltaTime);
        }
    }
}
