/*
 * ScriptableObject rows pairing an EN_ITEM_LVP pattern with a long ItemLvupUse array.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_ItemLvPData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public EN_ITEM_LVP ItemLvPatarn;
        public long[] ItemLvupUse;
    }
    public List<Param> param = new List<Param>();
}
