/*
 * Holds the player's saved state as plain public fields: sound setting, counters, currency,
 * levels, per-item levels and flags, tutorial and stage progress, ranking data and one-time flags.
 * The item screens read ItemLv by item kind index and use Ticket as the balance to spend, and the
 * item view sets NotOsusumeFlg when it has nothing to recommend.
 */
using UnityEngine;

public class GameDataClass {

    //BGM,SE ON/OFF
    public bool SoundMute;

    //プレイ回数
    public ulong PlayCt;

    //見た動画数
    public int MovieMitaCt;

    //次のバトル広告種類
    public EN_DOUGAKOUKOKU_KIND NextBattleKoukokuKind;

    //レビュー依頼回数
    public int ReviewCt;

    /// <summary>
    /// Spent by item purchases and upgrades; the item screens compare it against the cost before
    /// allowing either.
    /// </summary>
    public long Ticket;     //魔術片
    public long ChTicket;

    public long MaxPoint;     //最大MP
    public long ChMaxPoint;

    public int PlayerLv;        //プレイヤーレベル
    public int ChPlayerLv;

    public double NextPlayerLvExp;     //次のレベルアップまでの経験値
    public double ChNextPlayerLvExp;

    public int AnimaLv;        //精霊レベル
    public int ChAnimaLv;

    public long NextAnimaLvExp;     //次のレベルアップまでの経験値
    public long ChNextAnimaLvExp;


    //アイテムのレベルデータ
    public System.Collections.Generic.List<int> ItemLv;
    /// <summary>
    /// The item screens index this by (int)EN_ITEM_KIND. They treat 0 as not yet owned, and a value
    /// at or above the item's MaxLv as fully upgraded.
    /// </summary>
    public System.Collections.Generic.List<int> ChItemLv;

    //新規獲得フラグ
    public System.Collections.Generic.List<bool> NewItemFlg;
    public System.Collections.Generic.List<bool> NewAnimaFlg;

    //チュートリアル進行ステップ
    public int TutorialSt;

    //最高クリアエリア番号
    public int StageClearNo;

    //前回選択エリア番号
    public int ZenkaiSelectAreaNo;

    //ランキング名前
    public string RankingName;

    //ランキングデータ
    public int Ranking;

    //ランキングID
    public string RankingID;

    //Twitterフォロープレゼント受取済みフラグ
    public bool TwitterPresentFlg;

    //過去の最高順位（１％位置）
    public int BestRankingNum;

    //選択中の精霊
    public EN_ANIMA_KIND SelectAnima;

    //やりたいゲームランキングに該当なしフォロー獲得フラグ
    public bool NotOsusumeFlg;


    //選択魔法陣ダイアログ見たかどうか
    public bool SpAnimaDialogFlg;

    //初回課金通知フラグ
    public bool OneTimeKakinFlg;

    //3→4体のパワーUP状態
    public bool PowerUp3_4Flg;

    //4→5体のパワーUP状態
    public bool PowerUp4_5Flg;


}
