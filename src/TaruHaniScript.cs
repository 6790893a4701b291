/*
 * Forms the damage area of an exploding barrel. TaruScript sets Damage and DamageKeisuu, activates
 * this object and calls HaniOn. HaniOn keeps the area open for 0.1 s, then deactivates it and asks
 * the barrel to disable itself. Any enemy in IDLE or ATK that enters during that window is hit
 * once, guarded by its TaruHitFlg.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TaruHaniScript : MonoBehaviour {
  public CircleCollider2D MyCollider;

  [HideInInspector]
  public double Damage;
  [HideInInspector]
  public int DamageKeisuu;

  public TaruScript TaruSc;

  public void HaniOn() {
    StartCoroutine(DisableCoroutine());
  }

  private IEnumerator DisableCoroutine() {
    // The 0.1 s wait is the only time the area can register hits.
    yield return new WaitForSeconds(0.1f);
    this.gameObject.SetActive(false);
    // TaruScript then waits a further 2 s before deactivating the barrel.
    TaruSc.WaitDisable();
  }

  void OnTriggerEnter2D(Collider2D other) {
    if (other.gameObject.CompareTag("TekiTag")) {
      TekiHitBaiScript ts = other.GetComponent<TekiHitBaiScript>();
      if (ts != null) {
        //攻撃中か、前を通った時はダメージを受け付けない
        if (ts.MyBaseTekiScript.MyTekiSc.Teki_Status != EN_TEKI_STATUS.IDLE 
        && ts.MyBaseTekiScript.MyTekiSc.Teki_Status != EN_TEKI_STATUS.ATK) {
          // Unlike the shot explosion, there is no TOUJYOU exception here; only IDLE and ATK
          // enemies are hit.
          return;
        }
        if (ts.MyBaseTekiScript.MyTekiSc.TaruHitFlg) {
          return;
        }
        ts.MyBaseTekiScript.MyTekiSc.TaruHitFlg = true;
        // TaruHitKaijyo of 0.5 is set together with the flag that blocks repeat barrel hits.
        ts.MyBaseTekiScript.MyTekiSc.TaruHitKaijyo = 0.5f;
        Vector3 _pos = ts.MyBaseTekiScript.MyTekiSc.gameObject.transform.position;
        // z is zeroed so the hit effect sits on the z = 0 plane whatever depth the enemy has.
        _pos.z = 0f;
        // The HIT pool supplies the hit effect; when the pool is empty the effect is skipped but
        // damage still applies.
        GameObject _obj = TaruSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT].GetInstance();
        if (_obj != null) {
          _obj.transform.position = _pos;
        }
        ts.MyBaseTekiScript.MyTekiSc.DamageUketa(Damage, DamageKeisuu);
      }
      else {
        Debug.LogError("TekiHitBaiScriptがついていない");
      }
    }
  }
}
