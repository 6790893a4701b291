/*
 * Runs the hit detection for an explosion effect. StartBakuhatu turns on the circle trigger and
 * fires the one-shot animation. From then on, each enemy or powder barrel that enters the trigger
 * is handled in OnTriggerEnter2D. Enemies take the shot's Damage and DamageKeisuu and are flagged
 * so that further entries are skipped while SpHitFlg stays set. Barrels lose the shot's TamaTuyosa
 * through their parent TaruScript. PTamaSc must be assigned before any contact, because both
 * branches read from it.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class SpTamaBakuhatuScript : MonoBehaviour {

  [HideInInspector]
  public PlayerTamaScript PTamaSc;

  [SerializeField]
  private Animator BakuAnim;
  [HideInInspector]
  public CircleCollider2D MyCollider;

  /// <summary>
  /// 爆発開始
  /// </summary>
  public void StartBakuhatu() {
    // The collider is looked up again on every call, so the trigger is live from this point
    // whether or not the field was filled earlier.
    MyCollider = this.gameObject.GetComponent<CircleCollider2D>();
    MyCollider.enabled = true;
    BakuAnim.SetTrigger("OnceAnime");
  }

  /// <summary>
  /// 爆発武具当たり判定
  /// </summary>
  /// <param name="other"></param>
  void OnTriggerEnter2D(Collider2D other) {
    if (other.gameObject.CompareTag("TekiTag")) {
      TekiHitBaiScript ts = other.GetComponent<TekiHitBaiScript>();
      if (ts != null) {
        //攻撃中か、前を通った時はダメージを受け付けない
        if (ts.MyBaseTekiScript.MyTekiSc.Teki_Status != EN_TEKI_STATUS.IDLE && 
        ts.MyBaseTekiScript.MyTekiSc.Teki_Status != EN_TEKI_STATUS.ATK) {
          // An enemy outside IDLE and ATK is hit only while its status is TOUJYOU and
          // RunMSc.MugenFlg is set; every other combination returns with no effect.
          if (ts.MyBaseTekiScript.MyTekiSc.Teki_Status != EN_TEKI_STATUS.TOUJYOU 
          || !ts.MyBaseTekiScript.MyTekiSc.RunMSc.MugenFlg) {
            return;
          }            
        }
        // SpHitFlg blocks a second hit on an enemy that is already flagged, whether from this
        // explosion or another one.
        if (ts.MyBaseTekiScript.MyTekiSc.SpHitFlg) {
          return;
        }
        PTamaSc.BakuhatuHitDraw(other.gameObject.transform.position, EN_HIT_TYPE.NORMAL);
        // The flag and SpHitKaijyo of 0.12 are set before DamageUketa, so a contact reported
        // during the damage call is already blocked.
        ts.MyBaseTekiScript.MyTekiSc.SpHitFlg = true;
        ts.MyBaseTekiScript.MyTekiSc.SpHitKaijyo = 0.12f;
        ts.MyBaseTekiScript.MyTekiSc.DamageUketa(PTamaSc.Damage, PTamaSc.DamageKeisuu);
      }
      else {
        Debug.LogError("TekiHitBaiScriptがついていない");
      }
    }
    else if (other.gameObject.CompareTag("KayakuDaruTag")) {
      // Barrels are ignored once the player status has reached DIE or any later value.
      if (PTamaSc.PSc.Player_Status >= EN_PLAYER_STATUS.DIE) {
        return;
      }
      // Barrels get no per-target flag here, so each entry of a barrel collider applies TamaTuyosa
      // again.
      TaruHitScript tsc = other.GetComponent<TaruHitScript>();
      if (tsc != null) {
        tsc.OyaTaruSc.HitTaru(PTamaSc.TamaTuyosa);
        PTamaSc.BakuhatuHitDraw(other.gameObject.transform.position, EN_HIT_TYPE.NORMAL);
      }
    }
  }
}
