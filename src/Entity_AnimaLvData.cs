/*
 * ScriptableObject table of level rows: a string Level, long NextExp, float values and an int
 * AtkPatarn.
 */
using System.Collections.Generic;
using UnityEngine;

public class Entity_AnimaLvData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public string Level;
        public long NextExp;
        public float AtkKankaku;
        public float Hikiyose;
        public int AtkPatarn;
    }
    public List<Param> param = new List<Param>();
}
