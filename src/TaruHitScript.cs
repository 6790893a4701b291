/*
 * Links a barrel's hit collider to its parent TaruScript, which explosions reach through
 * OyaTaruSc.
 */
using UnityEngine;
using DG.Tweening;

public class TaruHitScript : MonoBehaviour {

  public TaruScript OyaTaruSc;
}
