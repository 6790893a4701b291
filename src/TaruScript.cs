/*
 * Moves and explodes a powder barrel. SetTaruData resets its strength, drops it from a random
 * side, sets the blast damage and takes RunManagerScript from the given object. FixedUpdate limits
 * the fall speed, bounces the barrel off the side bounds and deactivates it once it is off screen.
 * HitTaru lowers its strength and, at zero or below, opens the TaruHaniScript blast area, which
 * later calls WaitDisable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class TaruScript : MonoBehaviour {

  /// <summary>
  /// AtkBai multiplies the attack passed to SetTaruData; an attack of 5 gives a blast Damage of 50.
  /// </summary>
  public float AtkBai = 10f;

  public GameObject TaruAnimeObj;
  public ParticleSystem BakuhatuParticle;
  public TaruHaniScript TaruHaniSc;

  [HideInInspector]
  public RunManagerScript RunMSc;

  [SerializeField]
  private BoxCollider2D MyCollider;

  public int Tuyosa = 100;

  private Rigidbody2D MyRigid2D;

  private int NowTuyosa;

  private float Bound_X;
  private float Init_X;

  private void Awake() {
    MyRigid2D = this.gameObject.GetComponent<Rigidbody2D>();
    Bound_X = 2.6f;
    Init_X = 3f;
    // On narrower screens both X limits shrink. For 640×1280, _bai = 1136 / 1280 = 0.8875, so
    // Bound_X ≈ 2.31 and Init_X ≈ 2.66.
    if (1f * Screen.width / Screen.height < 0.5625f) {
      float _bai = 1136f / (Screen.height / (Screen.width / 640f));
      Bound_X *= _bai;
      Init_X *= _bai;
    }
  }

  private void OnEnable() {
    // OnEnable turns the collider back on after HitTaru switched it off, so a reused barrel can be
    // hit again.
    MyCollider.enabled = true;
  }

  void FixedUpdate() {
    // Below y = 3.8 the fall speed is capped at 0.1, and x velocity flips whenever the barrel is
    // beyond ±Bound_X.
    if (this.transform.position.y < 3.8f) {
      if (MyRigid2D.velocity.y < -0.1f) {
        Vector2 _v = MyRigid2D.velocity;
        _v.y = -0.1f;
        MyRigid2D.velocity = _v;
      }
      if (this.transform.position.x < -Bound_X || Bound_X < this.transform.position.x) {
        Vector2 _v = MyRigid2D.velocity;
        _v.x *= -1f;
        MyRigid2D.velocity = _v;
      }
    }
    if (this.transform.position.y < -6f) {
      this.gameObject.SetActive(false);
    }
  }

  public void SetTaruData(double atk_num, int atk_keisuu, GameObject go) {
    NowTuyosa = Tuyosa;
    // Random.Range with ints excludes the upper value, so this picks 0 or 1; each side pushes the
    // barrel inward.
    if (Random.Range(0, 2) == 0) {
      this.gameObject.transform.position = new Vector3(Init_X, 5f, 0f);
      MyRigid2D.AddForce(new Vector2(-2f, -0.5f));
    }
    else {
      this.gameObject.transform.position = new Vector3(-Init_X, 5f, 0f);
      MyRigid2D.AddForce(new Vector2(2f, -0.5f));
    }
    TaruHaniSc.Damage = atk_num * AtkBai;
    TaruHaniSc.DamageKeisuu = atk_keisuu;
    RunMSc = go.GetComponent<RunManagerScript>();
    TaruAnimeObj.SetActive(true);

  }

  public void HitTaru(int da) {
    // With Tuyosa 100 and hits of 40, NowTuyosa goes 60, 20, -20, so the barrel explodes on the
    // third hit.
    NowTuyosa -= da;
    if (NowTuyosa <= 0) {
      SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_KAYAKU_BAKUHATU, false);
      TaruHaniSc.gameObject.SetActive(true);
      TaruHaniSc.HaniOn();
      BakuhatuParticle.Play();
      MyCollider.enabled = false;
      TaruAnimeObj.SetActive(false);
      MyRigid2D.velocity = Vector2.zero;
    }
  }

  public void WaitDisable() {
    StartCoroutine(WaitDisabelCoroutine());
  }

  private IEnumerator WaitDisabelCoroutine() {
    yield return new WaitForSeconds(2f);
    this.gameObject.SetActive(false);
  }
}
