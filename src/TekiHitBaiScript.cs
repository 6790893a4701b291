/*
 * Registers every Collider2D on this object in the owning enemy's MyColliders list at Start, so
 * MyBaseTekiScript must be assigned before then.
 */
using UnityEngine;

public class TekiHitBaiScript : MonoBehaviour {
  public BaseTekiScript MyBaseTekiScript;
  public EN_HIT_TYPE HitType;
  public float HitBai = 1f;

  void Start() {
    Collider2D[] _cols = GetComponents<Collider2D>();
    for (var ii = 0; ii < _cols.Length; ii++) {
      MyBaseTekiScript.MyColliders.Add(_cols[ii]);
    }
  }
}
