/*
 * ScriptableObject table of item rows tagged by EN_ITEM_KIND, carrying an EN_PASSIVE_KIND, double
 * DefaultNum and UpNum, int and long counts, and text.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_ItemData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public EN_ITEM_KIND ID;
        public string Name;
        public long RareNum;
        public EN_PASSIVE_KIND PassiveKind;
        public double DefaultNum;
        public double UpNum;
        /// <summary>
        /// This field uses the same EN_ITEM_LVP type that tags the Entity_ItemLvPData rows.
        /// </summary>
        public EN_ITEM_LVP UseItemNumPattern;
        public int MaxLv;
        public int BuyNum;
        public long Osusume;
        public string Setumei;
        public string IconName;
    }
    public List<Param> param = new List<Param>();
}
