/*
 * Shows a treasure-chest drop. Awake parks the chest off to the side at 0.6 scale with its image
 * hidden, and works out a target Y from the screen shape. TakaraStart plays a sound, places the
 * chest at the given point and starts a coroutine. That coroutine waits, shows the image and
 * particles, shakes the chest, then moves and shrinks it into the slot picked by TakaraNo.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class TakaraScript : MonoBehaviour {

  public ParticleSystem TakaraParticle;
  public int TakaraNo;

  [SerializeField]
  private GameObject ImageObj;

  private float TakaraYPos;
  /// <summary>
  /// Target X for each slot; TakaraNo indexes this array, so it must be 0 to 4.
  /// </summary>
  private float[] TakaraPos = new float[5] { 2.4f, 1.95f, 1.5f, 1.05f, 0.6f };


  private void Awake() {
    this.gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
    this.gameObject.transform.localPosition = new Vector3(10f, 0f, 0f);
    ImageObj.SetActive(false);
    // Screens narrower than about 0.563 width to height scale the Y target. For a 640×1280 screen,
    // _bai = 1 / (1136 / 1280) ≈ 1.127, so TakaraYPos ≈ -5.30.
    if (1f * Screen.width / Screen.height < 0.56338) {
      //画面比率調整
      float _bai = 1f / (1136f / (Screen.height / (Screen.width / 640f)));
      TakaraYPos = -4.7f * _bai;
    }
    else {
      TakaraYPos = -4.7f;
    }
  }

  /// <summary>
  /// 宝箱実行
  /// </summary>
  /// <param name="pos"></param>
  public void TakaraStart(Vector3 pos) {
    SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_TAKARA_DROP, false);
    this.gameObject.SetActive(true);
    // Only x and y of the given point are used; z is fixed at -8.
    this.gameObject.transform.position = new Vector3(pos.x, pos.y, -8f);
    StartCoroutine(TakaraStartCoroutine());
  }

  /// <summary>
  /// 宝箱実行中
  /// </summary>
  /// <returns></returns>
  private IEnumerator TakaraStartCoroutine() {
    // The 0.5 s pause before the particles and image appear gives the drop sound a head start.
    yield return new WaitForSeconds(0.5f);
    TakaraParticle.Play();
    ImageObj.SetActive(true);
    yield return new WaitForSeconds(0.2f);

    Sequence seq = DOTween.Sequence();
    // The five rotations swing ±20 degrees around z and then settle back to 0 before the move
    // begins.
    seq.Append(this.gameObject.transform.DOLocalRotate(new Vector3(0f, 0f, 20f), 0.1f));
    seq.Append(this.gameObject.transform.DOLocalRotate(new Vector3(0f, 0f, -20f), 0.15f));
    seq.Append(this.gameObject.transform.DOLocalRotate(new Vector3(0f, 0f, 20f), 0.15f));
    seq.Append(this.gameObject.transform.DOLocalRotate(new Vector3(0f, 0f, -20f), 0.15f));
    seq.Append(this.gameObject.transform.DOLocalRotate(new Vector3(0f, 0f, 20f), 0.15f));
    seq.Append(this.gameObject.transform.DOLocalRotate(new Vector3(0f, 0f, 0f), 0.1f));
    // Append returns the sequence itself, so SetEase, Join and OnComplete attach to the whole
    // sequence. Join makes the 0.5 s shrink to 0.175 run at the same time as the 0.5 s move.
    seq.Append(this.gameObject.transform.DOLocalMove(new Vector3(TakaraPos[TakaraNo], TakaraYPos, 0f), 0.5f)).SetEase(Ease.Linear)
    .Join(this.gameObject.transform.DOScale(new Vector3(0.175f, 0.175f, 0.175f), 0.5f))
    .OnComplete(() => {
      SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_CHIRIN, false);
      // The particle object is destroyed 0.1 s after the sequence ends.
      Destroy(TakaraParticle.gameObject, 0.1f);
    });
    seq.Play();
  }
}
