/*
 * Holds only an inspector-set list of bullet objects.
 */
using UnityEngine;

/// <summary>
/// プレイヤーの弾のObjを持ってるだけ
/// </summary>
public class PlayerTamaMotoScript : MonoBehaviour
{
    public GameObject[] PreTamaMotoObj;

}
