/*
 * ScriptableObject rows per StageNo with an EN_ITEM_KIND DropItems array and a float DropKaku
 * array.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_StageTakaraData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public string StageNo;
        public EN_ITEM_KIND[] DropItems;
        public float[] DropKaku;
    }
    public List<Param> param = new List<Param>();
}
