/*
 * ScriptableObject table of area rows: a string AreaNo, an EN_ITEM_KIND PickUpItems array, and
 * name strings.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_AreaData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public string AreaNo;
        public EN_ITEM_KIND[] PickUpItems;
        public string AreaName;
        public string AreaThumnail;
    }
    public List<Param> param = new List<Param>();
}
