/*
 * Declares the game-wide enums that the data tables and structs use, such as EN_ITEM_KIND,
 * EN_ANIMA_KIND, EN_PASSIVE_KIND and EN_TEKI_ATK_KIND. Most number implicitly from zero, but
 * EN_SKILL_KIND and EN_OBJ_Z set negative explicit values. Several end with a count member whose
 * value equals the number of members before it.
 */
using UnityEngine;

/// <summary>
/// NON is -1, which leaves the three skills at 0 to 2; casting NON to an int gives -1.
/// </summary>
public enum EN_SKILL_KIND
{
    NON = -1,
    BARIA = 0,
    FIREBALL = 1,
    KAKUSAN = 2,
}

/// <summary>
/// NON is zero, so a default-initialized field reads as NON.
/// </summary>
public enum EN_FLICK_KIND
{
    NON,
    UP,
    DOWN,
    RIGHT,
    LEFT,
}
public enum EN_BGM_KIND
{
    BGM_OPENING,
    BGM_MAIN,
	BGM_BOSS,
	BGM_STORY,
	BGM_GAMEOVER,

};

/// <summary>
/// Twenty-four entries numbered 0 to 23, with no trailing count member.
/// </summary>
public enum EN_SE_SYSTEM
{
    SE_PIKO_OK,
    SE_JUMP,
    SE_ATK_NORMAL,
    SE_ATK_KAKUSAN,
    SE_ATK_BIG,
    SE_ATK_SP,
    SE_TYUUBOSS_ATK,
    SE_BOSS_ATK,
    SE_ATK_HIT,
    SE_ATK_HIT_KATAI,
    SE_ATK_SP_BAKUHATU,
    SE_DAMAGE,
    SE_TEKI_DIE,
    SE_BOSS_DIE,
    SE_POWERUP_GET,
    SE_ITEM_GET,
    SE_KAYAKU_BAKUHATU,
    SE_TAKARA_DROP,
    SE_CHIRIN,
    SE_LEVEL_UP,
    SE_WARRNING,
    SE_CLEAR,
    SE_ITEM_LEVELUP,
    SE_ITEM_PIRON,
}

public enum EN_TAMADOUSA
{
    NON,
    LINE,
    PLAYER,
    WAIT,
}

/// <summary>
/// Values are explicit and have gaps. KATAI_HIT has none, so it becomes -11, one above OTOMO's -12.
/// TEKI sits at zero, between the negative and positive groups.
/// </summary>
public enum EN_OBJ_Z
{
    PLAYER = -14,
    OTOMO = -12,
    KATAI_HIT,
    TEKI_TAMA = -9,
    TAKARA = -8,         // 宝箱
    TEKI_DIE = -7,
    KAYAKU_BAKUHATU = -6,
    PLAYER_TAMA_HIT = -5,
    PLAYER_TAMA = -3,
    TEKI = 0,
    ESA = 2,
    EXP = 4,
    OJYAMA_OBJ = 10,
    JIMEN = 12,
    HAIKEI2 = 16,
    HAIKEI1 = 18,
}

public enum EN_HIT_TYPE
{
    NORMAL,         // ノーマル部位
    WEAK,           // 弱点
    HARD,           // 硬い（ダメージ入らない）
}
/// <summary>
/// Sixteen states numbered 0 to 15; INIT is the zero default.
/// </summary>
public enum EN_GAME_STATUS 
{
    INIT,
    DATA_READ,
    WAVE_JYUNBI,
    FADE,
    DATA_OK,
    STORY,
    STORY_END,
    STAGE_TEXT,
    RUN_START,
    RUN,
    RUN_END,
    AREA_CHANGE_INIT,
    AREA_CHANGE,
    PAUSE,
    GAMEOVER,
    GAMECLEAR,
}

public enum EN_ATK_TYPE
{
    NORMAL,
    KAKUSAN,
    RENSHA,
}

public enum EN_POOL_OBJ
{
    EXP_ITEM,
    ESA_ITEM,
    HIT,
    HIT_WEEK,
    POWERUP,
    KAYAKUDARU,
    ESA3_ITEM,
    HIT_KATAI,
    /// <summary>
    /// PLAYER_TAMA_P1 to P5 take 8 to 12, so each Pn equals P1 plus n minus 1.
    /// </summary>
    PLAYER_TAMA_P1,
    PLAYER_TAMA_P2,
    PLAYER_TAMA_P3,
    PLAYER_TAMA_P4,
    PLAYER_TAMA_P5,

    /// <summary>
    /// ANIMA_TAMA_P1 to P10 continue at 13 to 22.
    /// </summary>
    ANIMA_TAMA_P1,
    ANIMA_TAMA_P2,
    ANIMA_TAMA_P3,
    ANIMA_TAMA_P4,
    ANIMA_TAMA_P5,
    ANIMA_TAMA_P6,
    ANIMA_TAMA_P7,
    ANIMA_TAMA_P8,
    ANIMA_TAMA_P9,
    ANIMA_TAMA_P10,

    /// <summary>
    /// Equals 23, the number of pool kinds above; new kinds must go before it to keep that true.
    /// </summary>
    POOL_MAX_COUNT,
}
public enum EN_ANIMA_KIND
{
    EN_NON = 0,
    EN_NORMAL_LV1,
    EN_NORMAL_LV2,
    EN_NORMAL_LV3,
    EN_KAKUSAN_LV1,
    EN_KAKUSAN_LV2,
    EN_KAKUSAN_LV3,
    EN_BIG_LV1,
    EN_BIG_LV2,
    EN_BIG_LV3,
    EN_SPECIAL,

    /// <summary>
    /// Equals 11: EN_NON plus three levels each for NORMAL, KAKUSAN and BIG, plus EN_SPECIAL.
    /// </summary>
    EN_ANIMA_COUNT,
}

public enum EN_ITEM_KIND
{
    EN_NON_ITEM,
    EN_TICKET,
    /// <summary>
    /// Anima items run 2 to 11, each one above its EN_ANIMA_KIND twin; EN_ANIMA_BIG_LV1 is 8 where
    /// EN_BIG_LV1 is 7.
    /// </summary>
    EN_ANIMA_NORMAL_LV1,
    EN_ANIMA_NORMAL_LV2,
    EN_ANIMA_NORMAL_LV3,
    EN_ANIMA_KAKUSAN_LV1,
    EN_ANIMA_KAKUSAN_LV2,
    EN_ANIMA_KAKUSAN_LV3,
    EN_ANIMA_BIG_LV1,
    EN_ANIMA_BIG_LV2,
    EN_ANIMA_BIG_LV3,
    EN_ANIMA_SPECIAL,
    EN_ATKNUM_UP1,
    EN_ATKNUM_UP2,
    EN_ATKNUM_UP3,
    EN_HP_UP1,
    EN_HP_UP2,
    EN_ATK_UP1,
    EN_ATK_UP2,
    EN_ATK_UP3,
    EN_ATK_UP4,
    EN_ANIMA_ATK_UP1,
    EN_ANIMA_ATK_UP2,
    EN_ANIMA_ATK_UP3,
    EN_ANIMA_ATKKANKAKU_UP1,
    EN_ANIMA_ATKKANKAKU_UP2,
    EN_ANIMA_ATKKANKAKU_UP3,
    EN_EXP_UP1,
    EN_EXP_UP2,
    EN_EXP_UP3,
    EN_EXP_UP4,
    EN_ESA_DROP_UP1,
    EN_ESA_DROP_UP2,
    EN_ESA_DROP_UP3,
    EN_WEAK_ATK_UP1,
    EN_WEAK_ATK_UP2,
    EN_WEAK_ATK_UP3,
    EN_SUIYOSE_UP1,
    EN_SUIYOSE_UP2,
    EN_SUIYOSE_UP3,
    EN_TARU_ATK_UP1,
    EN_TARU_ATK_UP2,
    EN_TARU_ATK_UP3,
    EN_TAKARA_UP1,
    EN_TAKARA_UP2,
    EN_TAKARA_UP3,
    EN_MUTEKI_TIME_UP1,
    EN_MUTEKI_TIME_UP2,
    EN_MUTEKI_TIME_UP3,
    /// <summary>
    /// Equals 49, the count of item kinds above, including EN_NON_ITEM.
    /// </summary>
    EN_ITEM_MAXNUM,
};

public enum EN_RESULT_TUTORIAL_KIND
{
    TAP_NON,
    TAP_NEXT,
    TAP_TUTO_START,
    TAP_ITEMBUTTON,
    TAP_TAB1,
    TAP_KAKERA_MASK,
    TAP_KAKERA_UP,
    TAP_KYOUKA,
    TAP_BUY,
    TAP_MODORU,
}

public enum EN_KANJYOU_ICON
{
    BAD,
    GOOD,
    NORMAL
}

/// <summary>
/// Explicit values 0 to 5 match implicit numbering; EN_ITEM_NON is the default.
/// </summary>
public enum EN_ITEM_LVP
{
    EN_ITEM_NON = 0,
    EN_ITEM_R1 = 1,
    EN_ITEM_R2 = 2,
    EN_ITEM_R3 = 3,
    EN_ITEM_R4 = 4,
    EN_ITEM_R5 = 5,
}

/// <summary>
/// Explicit values 0 to 5; OSUSUME is the zero default.
/// </summary>
public enum EN_ITEM_TAB
{
    OSUSUME = 0,
    S1 = 1,
    S2 = 2,
    S3 = 3,
    S4 = 4,
    S5 = 5,
}

public enum EN_GAME_ITEM_KIND
{
    EXP = 0,
    POWERUP,
    ESA,
    ESA3,
};

public enum EN_TEKI_STATUS
{
    INIT,
    TOUJYOU,
    IDLE,
    ATK,
    DIE,
    DIE_ANIME,
    DESTROY,
};

public enum EN_TEKI_MOVE
{
    NOT_MOVE,
    MOVE_X_Yoyo_S,
    MOVE_X_Yoyo_M,
    MOVE_X_Yoyo_L,
    MOVE_BASEPOS_RANDOM_S,
    MOVE_BASEPOS_RANDOM_M,
    MOVE_BASEPOS_RANDOM_L,
    MOVE_HATINOJI,
}

public enum EN_TEKI_TYPE
{
    S,
    M,
    BOSS_M,
    BOSS_L,
    BOSS_TNOT_M,
    BOSS_TNOT_L,
}

public enum EN_TEKI_INIT_POS
{
    POS_TOP_LL,
    POS_TOP_LR,
    POS_TOP_CL,
    POS_TOP_CC,
    POS_TOP_CR,
    POS_TOP_RL,
    POS_TOP_RR,
    POS_LEFT_T,
    POS_LEFT_C,
    POS_LEFT_B,
    POS_RIGHT_T,
    POS_RIGHT_C,
    POS_RIGHT_B,
}

/// <summary>
/// Seven TOP, seven CENTER and seven BOTTOM members take values 0 to 20, and the POS_TOP names
/// carry the same values 0 to 6 as in EN_TEKI_INIT_POS.
/// </summary>
public enum EN_TEKI_BASE_POS
{
    POS_TOP_LL,
    POS_TOP_LR,
    POS_TOP_CL,
    POS_TOP_CC,
    POS_TOP_CR,
    POS_TOP_RL,
    POS_TOP_RR,
    POS_CENTER_LL,
    POS_CENTER_LR,
    POS_CENTER_CL,
    POS_CENTER_CC,
    POS_CENTER_CR,
    POS_CENTER_RL,
    POS_CENTER_RR,
    POS_BOTTOM_LL,
    POS_BOTTOM_LR,
    POS_BOTTOM_CL,
    POS_BOTTOM_CC,
    POS_BOTTOM_CR,
    POS_BOTTOM_RL,
    POS_BOTTOM_RR,
}
/// <summary>
/// NON is zero, so a default ST_ATK_DATA carries NON as its AtkKind.
/// </summary>
public enum EN_TEKI_ATK_KIND
{
    NON,
    BALL1_NORMAL,
    BALL2_NORMAL,
    BALL3_NORMAL,
    BALL1_PLAYER,
    BALL2_PLAYER,
    BALL3_PLAYER,
    BALL_3WAY,
    BALL_5WAY,
    BALL3_LINE,
    BALL5_LINE,
    BALL1_RANDOM,
    BALL2_RANDOM,
    BALL3_RANDOM,
    KABE1_WALL,
    KABE2_WALL,
    BARIA_TUIJYUU,
    BARIA_FIX,
    RUN_ATK,
    RUN_ATK_PLAYER,
}

/// <summary>
/// BASE1 is 0, so BASEn has value n minus 1; BASE20 is 19.
/// </summary>
public enum EN_BASETEKI_KIND
{
    BASE1,
    BASE2,
    BASE3,
    BASE4,
    BASE5,
    BASE6,
    BASE7,
    BASE8,
    BASE9,
    BASE10,
    BASE11,
    BASE12,
    BASE13,
    BASE14,
    BASE15,
    BASE16,
    BASE17,
    BASE18,
    BASE19,
    BASE20,

};

public enum EN_SSANIME_KIND
{
    ATK,
    DIE,
    IDLE,
}

public enum EN_DOUGAKOUKOKU_KIND
{
    NON,
    NORMAL,
    TOKUSHU,
}

public enum EN_KAKIN_KIND
{
    TICKET_ONE,
    TICKET_S,
    TICKET_M,
    TICKET_L,
    TICKET_LL,
    PLV_S,
    PLV_L,
    ALV_S,
    ALV_L,
    /// <summary>
    /// Equals 9, the number of kinds above it.
    /// </summary>
    MAX_COUNT,
}

/// <summary>
/// Passive kinds follow the same order as the upgrade groups in EN_ITEM_KIND, from ATKNUM through
/// MUTEKI_TIME; EN_MAX_NUM equals 13.
/// </summary>
public enum EN_PASSIVE_KIND
{
    EN_NON_PASSIVE,
    EN_ATKNUM_UP,
    EN_HP_UP,
    EN_ATK_UP,
    EN_ANIMA_ATK_UP,
    EN_ANIMA_ATKKANKAKU_UP,
    EN_EXP_UP,
    EN_ESA_DROP_UP,
    EN_WEAK_ATK_UP,
    EN_SUIYOSE_UP,
    EN_TARU_ATK_UP,
    EN_TAKARA_KAKU_UP,
    EN_MUTEKI_TIME_UP,
    EN_MAX_NUM
};
