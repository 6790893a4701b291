// Keeps the saved player data (GameDataClass as JSON), the data tables and the values passed between scenes.
using System.IO;
using System.Text.Json;
using UnityEngine;

public class PlayerDataManagerScript : SingletonMonoBehaviour<PlayerDataManagerScript>{
    private static readonly JsonSerializerOptions JsonOpt = new JsonSerializerOptions{ IncludeFields = true };

    [HideInInspector] public GameDataClass GameData;

    //データテーブル
    [HideInInspector] public Entity_ItemData ExItemData;
    [HideInInspector] public Entity_ItemLvPData ExItemLvData;
    [HideInInspector] public Entity_AnimaKindData ExAnimaData;
    [HideInInspector] public Entity_AnimaLvData ExAnimaLvData;
    [HideInInspector] public Entity_PlayerStatusData ExPlayerStatusData;
    [HideInInspector] public Entity_AreaData ExAreaData;
    [HideInInspector] public Entity_StageTakaraData ExStageTakaraData;
    [HideInInspector] public Entity_ShuukaiData ExShuukaiData;

    //所持アイテムの受動効果 (EN_PASSIVE_KIND)
    [HideInInspector] public double[] Passive_Data = new double[(int)EN_PASSIVE_KIND.EN_MAX_NUM];

    //シーン間で受け渡す値
    [HideInInspector] public int SelectArea;
    [HideInInspector] public long KonkaiPoint;
    [HideInInspector] public int KonkaiClearStageNo;
    [HideInInspector] public bool AreaClearFlg;
    [HideInInspector] public bool ResultNextAreaFlg;
    [HideInInspector] public bool[] NewSkinFlg = new bool[5];
    [HideInInspector] public EN_ITEM_KIND[] DropSkinData = new EN_ITEM_KIND[5];
    [HideInInspector] public bool WebWaitFlg;
    [HideInInspector] public bool RunPauseFlg;
    [HideInInspector] public bool RankUpFlg;
    [HideInInspector] public bool RankingKousin;
    [HideInInspector] public bool ZenmenKoukouFlg;
    [HideInInspector] public bool DougaOK;
    [HideInInspector] public bool DougaClose;
    [HideInInspector] public bool SpAnimaGetFlg;
    [HideInInspector] public bool P3_4DialogFlg;
    [HideInInspector] public bool P4_5DialogFlg;

    void Awake(){
        if(this != Instance){
            Destroy(this.gameObject);
            return;
        }
        DontDestroyOnLoad(this);

        ExItemData = Resources.Load<Entity_ItemData>("Entity_ItemData");
        ExItemLvData = Resources.Load<Entity_ItemLvPData>("Entity_ItemLvPData");
        ExAnimaData = Resources.Load<Entity_AnimaKindData>("Entity_AnimaKindData");
        ExAnimaLvData = Resources.Load<Entity_AnimaLvData>("Entity_AnimaLvData");
        ExPlayerStatusData = Resources.Load<Entity_PlayerStatusData>("Entity_PlayerStatusData");
        ExAreaData = Resources.Load<Entity_AreaData>("Entity_AreaData");
        ExStageTakaraData = Resources.Load<Entity_StageTakaraData>("Entity_StageTakaraData");
        ExShuukaiData = Resources.Load<Entity_ShuukaiData>("Entity_ShuukaiData");

        LoadData();
    }

    /// <summary>
    /// Back from the browser or another app: GameManagerScript.WebKoukokuView shows its dialog,
    /// unless WebWaitFlg asks it to skip this one return.
    /// </summary>
    void OnApplicationPause(bool pause){
        if(!pause){
            SingletonMonoBehaviour<GameManagerScript>.Instance.WebKoukokuView();
        }
    }

    private string SavePath(){
        return Path.Combine(Application.persistentDataPath, "GameData.json");
    }

    private void LoadData(){
        if(File.Exists(SavePath())){
            GameData = JsonSerializer.Deserialize<GameDataClass>(File.ReadAllText(SavePath()), JsonOpt);
            return;
        }
        //新規プレイヤー
        GameData = new GameDataClass();
        GameData.ItemLv = new System.Collections.Generic.List<int>(new int[(int)EN_ITEM_KIND.EN_ITEM_MAXNUM]);
        GameData.NewItemFlg = new System.Collections.Generic.List<bool>(new bool[(int)EN_ITEM_KIND.EN_ITEM_MAXNUM]);
        GameData.NewAnimaFlg = new System.Collections.Generic.List<bool>(new bool[(int)EN_ANIMA_KIND.EN_ANIMA_COUNT - 1]);
        GameData.ItemLv[(int)EN_ITEM_KIND.EN_ANIMA_NORMAL_LV1] = 1;
        GameData.SelectAnima = EN_ANIMA_KIND.EN_NORMAL_LV1;
        GameData.TutorialSt = 0;
        GameData.NextPlayerLvExp = ExPlayerStatusData.param[0].NextExp;
        GameData.NextAnimaLvExp = ExAnimaLvData.param[0].NextExp;
        // Counted down once per play; the review prompt is due at 0 (10 is also the "later" answer).
        GameData.ReviewCt = 10;
        // SendRank records a rank only when it beats this one.
        GameData.BestRankingNum = int.MaxValue;
        SaveData();
    }

    public void SaveData(){
        File.WriteAllText(SavePath(), JsonSerializer.Serialize(GameData, JsonOpt));
    }

    /// <summary>
    /// Sums each owned item's effect into its passive slot: DefaultNum at level 1, plus UpNum for
    /// every level above it.
    /// </summary>
    public void SetPassiveData(){
        System.Array.Clear(Passive_Data, 0, Passive_Data.Length);
        for(int i = 0; i < GameData.ItemLv.Count; i++){
            int lv = GameData.ItemLv[i];
            Entity_ItemData.Param param = ExItemData.param[i];
            if(lv > 0 && param.PassiveKind != EN_PASSIVE_KIND.EN_NON_PASSIVE){
                Passive_Data[(int)param.PassiveKind] += param.DefaultNum + param.UpNum * (lv - 1);
            }
        }
    }

    /// <summary>
    /// Spends exp on the girl's next levels. Returns true when at least one level was gained.
    /// The first levels whose power-up limit reaches 4 and 5 raise the result screen dialogs once.
    /// </summary>
    public bool AddExp(double exp){
        int max_lv = ExPlayerStatusData.param.Count - 1;
        bool lvup = false;
        if(GameData.PlayerLv >= max_lv){
            return false;
        }
        GameData.NextPlayerLvExp -= exp;
        while(GameData.NextPlayerLvExp <= 0 && GameData.PlayerLv < max_lv){
            GameData.PlayerLv++;
            GameData.NextPlayerLvExp += ExPlayerStatusData.param[GameData.PlayerLv].NextExp;
            lvup = true;
        }
        if(GameData.PlayerLv >= max_lv){
            GameData.NextPlayerLvExp = 0;
        }

        int limit = ExPlayerStatusData.param[GameData.PlayerLv].PowerUpLimit;
        if(limit >= 4 && !GameData.PowerUp3_4Flg){
            GameData.PowerUp3_4Flg = true;
            P3_4DialogFlg = true;
        }
        if(limit >= 5 && !GameData.PowerUp4_5Flg){
            GameData.PowerUp4_5Flg = true;
            P4_5DialogFlg = true;
        }
        return lvup;
    }

    /// <summary>
    /// Spends food on the companion's next levels. Returns true when at least one level was gained.
    /// </summary>
    public bool AddAnimaExp(int esa){
        int max_lv = ExAnimaLvData.param.Count - 1;
        bool lvup = false;
        if(GameData.AnimaLv >= max_lv){
            return false;
        }
        GameData.NextAnimaLvExp -= esa;
        while(GameData.NextAnimaLvExp <= 0 && GameData.AnimaLv < max_lv){
            GameData.AnimaLv++;
            GameData.NextAnimaLvExp += ExAnimaLvData.param[GameData.AnimaLv].NextExp;
            lvup = true;
        }
        if(GameData.AnimaLv >= max_lv){
            GameData.NextAnimaLvExp = 0;
        }
        return lvup;
    }

    public void ChTicket(long num, bool save = true){
        GameData.Ticket += num;
        if(save){
            SaveData();
        }
    }

    /// <summary>
    /// Raises an item one level. An item reaching level 1 is marked new (companions also in
    /// NewAnimaFlg). Once every other item is owned, the special companion is given and
    /// SpAnimaGetFlg shows the reward dialog on the result screen. The callers' last argument
    /// (always 0) is not used.
    /// </summary>
    public void AddItemData(EN_ITEM_KIND kind, bool save = true, int n = 0){
        int no = (int)kind;
        GameData.ItemLv[no]++;
        if(GameData.ItemLv[no] == 1){
            SetNewFlg(no);
        }

        int sp = (int)EN_ITEM_KIND.EN_ANIMA_SPECIAL;
        if(GameData.ItemLv[sp] == 0 && CheckItemComp()){
            GameData.ItemLv[sp] = 1;
            SetNewFlg(sp);
            SpAnimaGetFlg = true;
        }

        if(save){
            SaveData();
        }
    }

    private void SetNewFlg(int no){
        GameData.NewItemFlg[no] = true;
        if(no >= (int)EN_ITEM_KIND.EN_ANIMA_NORMAL_LV1 && no <= (int)EN_ITEM_KIND.EN_ANIMA_SPECIAL){
            GameData.NewAnimaFlg[no - (int)EN_ITEM_KIND.EN_ANIMA_NORMAL_LV1] = true;
        }
    }

    //スペシャル以外のアイテムを全部持っているか
    private bool CheckItemComp(){
        for(int i = (int)EN_ITEM_KIND.EN_ANIMA_NORMAL_LV1; i < (int)EN_ITEM_KIND.EN_ITEM_MAXNUM; i++){
            if(i != (int)EN_ITEM_KIND.EN_ANIMA_SPECIAL && GameData.ItemLv[i] == 0){
                return false;
            }
        }
        return true;
    }

    //新規アイテムがあればバッジ表示
    public void CheckNewBadge(GameObject obj){
        obj.SetActive(GameData.NewItemFlg.Contains(true));
    }

    //アイテム画面を開いたらバッジと新規フラグを消す
    public void ClearNewBade(GameObject obj){
        for(int i = 0; i < GameData.NewItemFlg.Count; i++){
            GameData.NewItemFlg[i] = false;
        }
        obj.SetActive(false);
    }
}
