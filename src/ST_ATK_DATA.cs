/*
 * Serializable attack settings: an EN_TEKI_ATK_KIND, a GameObject, speed, counts and wait time.
 */
using UnityEngine;

[System.Serializable]
public struct ST_ATK_DATA
{
    public EN_TEKI_ATK_KIND AtkKind;

    public GameObject AtkObj;
    public float Speed;
    public int RenzokuAtkCt;
    public float fnum1;
    public int RenshaCt;
    public float RenshaWait;

};
