/*
 * ScriptableObject rows per StageNo holding double arrays TekiHpBai, TekiExpBai and TekiPointBai,
 * an EN_ITEM_KIND DropItems array and float DropKaku.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_ShuukaiData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public string StageNo;
        public double[] TekiHpBai;
        public double[] TekiExpBai;
        public double[] TekiPointBai;
        public EN_ITEM_KIND[] DropItems;
        public float[] DropKaku;
    }
    public List<Param> param = new List<Param>();
}
