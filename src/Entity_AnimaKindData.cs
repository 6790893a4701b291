/*
 * ScriptableObject asset storing a list of serializable Param rows, each tagged with an
 * EN_ANIMA_KIND plus a name, float values and text.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_AnimaKindData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public EN_ANIMA_KIND ID;
        public string Name;
        public float HikiyoseBase;
        public float PlayerSpeed;
        public float PlayerAtkSpeed;
        public float ItemDropUp;
        public string Setumei;
    }
    public List<Param> param = new List<Param>();
}
