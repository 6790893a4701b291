/*
 * ScriptableObject table of player rows keyed by a string Level, followed by enums for player
 * status, animation and left-right facing.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;

public class Entity_PlayerStatusData : ScriptableObject
{
    [System.Serializable]
    public class Param
    {
        public string Level;
        public double NextExp;
        public double AtkNum;
        public int AtkKeisuu;
        public int PowerUpLimit;
        public int Hp;
        public int[] AtkCt;

    };
    public List<Param> param = new List<Param>();
}

public enum EN_PLAYER_STATUS
{
    INIT,
    START_WAIT,
    RUN,
    JUMP,
    ATK,
    DIE,
    GAMEOVER,
}
public enum EN_PLAYER_ANIME
{
    RUN,
    JUMP,
    ATK,
    DAMAGE_JUMP,
    DAMAGE_RUN,
    DIE,

    /// <summary>
    /// ANIME_COUNT equals 6, the number of animations above it, so it can size an array indexed by
    /// them.
    /// </summary>
    ANIME_COUNT
}
public enum EN_PLAYER_LR
{
    LEFT,
    RIGHT,
}
