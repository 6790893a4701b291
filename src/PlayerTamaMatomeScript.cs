/*
 * Groups the parts of one pooled player bullet and returns them to their starting state each time
 * the group is reused.
 */
using UnityEngine;

/// <summary>
/// プレイヤーの弾のまとめの処理
/// </summary>
public class PlayerTamaMatomeScript : MonoBehaviour
{
    /// <summary>
    /// 本体の弾。中央、左右の7発か、左右の5発か
    /// </summary>
    public PlayerTamaScript[] PlayerTamaSc;

    /// <summary>
    /// 本体の初期位置
    /// </summary>
    private Vector3[] MotoPos;

    /// <summary>
    /// 初めて呼ばれるかどうかのフラグ
    /// </summary>
    private bool FirstFlg;

    void Awake()
    {
        FirstFlg = true;
        // Starting local positions are recorded once, before any part can move.
        MotoPos = new Vector3[PlayerTamaSc.Length];
        for(int i = 0; i < PlayerTamaSc.Length; i++)
        {
            MotoPos[i] = PlayerTamaSc[i].gameObject.transform.localPosition;
        }
    }

    /// <summary>
    /// オブジェクトがアクティブになった時に必要な設定
    /// </summary>
    void OnEnable()
    {
        //初回じゃない時に初期化、初回の時は親の中で含まれるオブジェクトの設定が終わってないから
        if (!FirstFlg)
        {
            for(int i = 0; i < PlayerTamaSc.Length; i++)
            {
                // Parts may have been hidden, moved or had colliders switched off while flying;
                // reuse restores all of it and hides the special explosion.
                PlayerTamaSc[i].gameObject.SetActive(true);
                PlayerTamaSc[i].gameObject.transform.localPosition = MotoPos[i];
                PlayerTamaSc[i].MyCollider.enabled = true;
                if (PlayerTamaSc[i].SpFlg)
                {
                    PlayerTamaSc[i].SpBakuhatuSc.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            FirstFlg = false;
        }
    }
}
