/*
 * Runs one battle session, from loading an area to switching to ResultScene. Awake and Start read
 * the selected anima, area and ad bonus from the player-data singleton, build the object pools,
 * and reset the score and drops. Update then moves GameStatus through area loading, fade-in, an
 * optional story and the wave intro; fade, animation and story callbacks finish each step.
 * NextStage advances a stage, either starting the next area in MugenFlg mode or ending the run
 * otherwise, and GameOver ends the run on defeat. Both routes meet in GameOverFunc, which saves
 * the results and loads ResultScene. AddPoints and SetPoints keep the score in two fields offset
 * by 101.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Drives one play session as a state machine on GameStatus. Several checks compare the enum by
/// order ("&gt;= GAMEOVER", "STAGE_TEXT..RUN_END"), so the declaration order of EN_GAME_STATUS must stay as it is.
/// </summary>
public class RunManagerScript : MonoBehaviour{

    public PlayerScript PlayerSc;
    public AnimaScript AnimaSc;
    public GameObject DamageImageObj;
    /// <summary>
    /// Number of DamageDrawCoroutine runs still inside their 0.3 s window. The damage image is
    /// hidden only when this drops back to 0, so overlapping hits keep it shown.
    /// </summary>
    int DamageOnCt;
    public GameObject GameOverObj;

    [HideInInspector]
    public EN_GAME_STATUS GameStatus;

    /// <summary>
    /// GameStatus saved by Pause and restored by UnPause. Each pause overwrites it, so only one
    /// level of pause is remembered.
    /// </summary>
    EN_GAME_STATUS _statusBeforePause;


    AreaManagerScript AreaMSc;
    /// <summary>
    /// While true, Update runs the area start sequence. Start and FadeWhiteCallBack set it, and
    /// FunctionCallBackPlayEnd clears it after the intro of stage 0 of an area.
    /// </summary>
    bool AreaStartFlg;

    /// <summary>
    /// Global stage index. Start sets it to AreaNo * 3 and each cleared stage adds 1, so selecting
    /// area 2 starts at stage 6.
    /// </summary>
    [HideInInspector]
    public int StageNo;
    /// <summary>
    /// Index into AreaName or MugenAreaName, from 0 to 19. In MugenFlg mode it restarts at 0 and
    /// counts areas within one loop.
    /// </summary>
    [HideInInspector]
    int AreaNo;

    /// <summary>
    /// Stage index within the current area, from 0 up to AreaMSc.StageDatas.Length - 1. It also
    /// selects the WaveAnimeName entry for the wave intro.
    /// </summary>
    [HideInInspector]
    public int LocalStageNo;

    /// <summary>
    /// Set when the selected area is 20 or higher. It makes stages loop through the MArea prefabs,
    /// and the ReqMugen methods use it to scale enemies.
    /// </summary>
    [HideInInspector]
    public bool MugenFlg;
    /// <summary>
    /// Number of finished passes through all 20 MugenFlg areas. It is incremented when AreaNo wraps
    /// from 19 to 0.
    /// </summary>
    [HideInInspector]
    public int MugenShuukai;

    //リソースローディング用
    AsyncOperation Async;
    /// <summary>
    /// Black fade, used for the first fade-in and the final fade to ResultScene. WhiteFadeSc covers
    /// area changes in MugenFlg mode.
    /// </summary>
    [SerializeField]
    FadeCanvasScript FadeSc;
    [SerializeField]
    FadeCanvasScript WhiteFadeSc;

    /// <summary>
    /// Parent for area prefab instances, each placed at its local origin.
    /// </summary>
    public GameObject TekiViewObj;

    /// <summary>
    /// Player-data singleton cached in Awake. It supplies saved progress and the drop and loop
    /// tables, and receives the result fields written at game end.
    /// </summary>
    [HideInInspector]
    public PlayerDataManagerScript PDataMSc;

    /// <summary>
    /// Current score. After every write, ChNowPoints holds NowPoints + 101. A mismatch found before
    /// a write, or at game end, is settled in favour of ChNowPoints.
    /// </summary>
    ulong NowPoints;
    ulong ChNowPoints; //ポイント増減チェック用

    /// <summary>
    /// Chest objects indexed by TakaraCt. CheckTakaraDrop starts at most five of them.
    /// </summary>
    public TakaraScript[] TakaraSc;
    /// <summary>
    /// Item won from each chest this run, one slot per chest, with EN_NON_ITEM marking an empty
    /// slot. GetDropSkin copies the slots into player data at game end.
    /// </summary>
    EN_ITEM_KIND[] DropSkin;
    [HideInInspector]
    public int TakaraCt;

    public TextMeshProUGUI ScoreLabel;


    public TextMeshProUGUI PlayerLvLabel;
    public TextMeshProUGUI AnimaLvLabel;

    [SerializeField]
    GameObject PlayerLvObj;
    [SerializeField]
    GameObject AnimaLvObj;
    [SerializeField]
    GameObject PlayerLvMaxObj;
    [SerializeField]
    GameObject AnimaLvMaxObj;


    public Slider PlayerExpSlider;
    public Slider AnimaExpSlider;

    public Image AnimaIconImage;

    public GameObject[] PrePoolObj;    

    public GameObject[] PreAnimaTamaMotoObj;

    [HideInInspector]
    public PoolScript[] PlayerPoolObj;

    PlayerTamaMotoScript PTamaMotoSc;

    [HideInInspector]
    public EN_ANIMA_KIND AnimaKind;

    /// <summary>
    /// Ad bonus for this battle. Awake copies it before Start clears the saved value, and
    /// SetPoolData uses it to decide how many exp items to pre-create.
    /// </summary>
    [HideInInspector]
    public EN_DOUGAKOUKOKU_KIND KoukokuKouka;

    [HideInInspector]
    public int KayakuDaruWaveNo; //ウエーブスタート時に他のスクリプトが書き換える

    /// <summary>
    /// Stage and wave at which CheckTaru spawns a barrel. Both start at -1, so no call matches
    /// until they are set.
    /// </summary>
    [HideInInspector]
    public int KayakuDaruStageNo;

    public Script_SpriteStudio_Root SSWaveRoot;

    //警告演出用
    public Script_SpriteStudio_Root SSWarrningRootUp;
    public Script_SpriteStudio_Root SSWarrningRootBottom;

    public GameObject ClearAnimeObj;

    /// <summary>
    /// Resource names indexed by (int)AnimaKind. Entry 0 is empty, and Start indexes AnimaIcons
    /// with the same value minus 1.
    /// </summary>
    string[] PlayerTamaObjName;

    /// <summary>
    /// Resource prefab names for normal areas, indexed by AreaNo 0-19.
    /// </summary>
    string[] AreaName;
    string[] MugenAreaName;

    string[] WaveAnimeName;

    public Sprite[] AnimaIcons;

    [SerializeField]
    GameObject PreStoryObj;
    [SerializeField]
    GameObject DialogCanvasObj;
    [SerializeField]
    GameObject PrePauseObj;

    /// <summary>
    /// True when the stage may go on to its wave intro without a story. It is false while a story
    /// dialog is still to be shown or is running.
    /// </summary>
    bool StoryOKFlg;

    /// <summary>
    /// Barrel attack multiplier indexed by PlayerSc.PowerUpLv. It runs from 1.0 at level 0 to 1.8
    /// at level 4, in steps of 0.2.
    /// </summary>
    [HideInInspector]
    public float[] TaruPowerupHosei;

    /// <summary>
    /// Instance of the current area prefab under TekiViewObj. FadeWhiteCallBack replaces it on each
    /// MugenFlg area change.
    /// </summary>
    GameObject AreaGameObj;

    /// <summary>
    /// Awake runs before any Start in the scene, so AnimaKind, KoukokuKouka and TaruPowerupHosei
    /// are already set when Start methods run.
    /// </summary>
    void Awake(){

        AreaName = new string[]{ "Area1Obj", "Area2Obj", "Area3Obj", "Area4Obj", "Area5Obj",
                                 "Area6Obj" ,"Area7Obj", "Area8Obj", "Area9Obj", "Area10Obj",
                                 "Area11Obj" ,"Area12Obj", "Area13Obj", "Area14Obj", "Area15Obj",
                                 "Area16Obj","Area17Obj", "Area18Obj", "Area19Obj", "Area20Obj"};

        PlayerTamaObjName = new string[]{ string.Empty,"NormalTamaObj" ,"NormalTamaObj2", "NormalTamaObj3",
                                "KakusanTamaObj", "KakusanTamaObj2"  , "KakusanTamaObj3",
                                 "BigTamaObj" , "BigTamaObj2" , "BigTamaObj3" , "SpObj"};
        
        MugenAreaName = new string[]{ "MArea1Obj", "MArea2Obj", "MArea3Obj", "MArea4Obj", "MArea5Obj",
                                 "MArea6Obj" ,"MArea7Obj", "MArea8Obj", "MArea9Obj", "MArea10Obj",
                                 "MArea11Obj" ,"MArea12Obj", "MArea13Obj", "MArea14Obj", "MArea15Obj",
                                 "MArea16Obj","MArea17Obj", "MArea18Obj", "MArea19Obj", "MArea20Obj"};

        WaveAnimeName = new string[] {"anime_Wave1", "anime_Wave2", "anime_Wave3", "anime_Wave4", "anime_Wave5"};

        TaruPowerupHosei = new float[]{ 1f,1.2f,1.4f,1.6f,1.8f };



        Application.targetFrameRate = 60;

        PDataMSc = SingletonMonoBehaviour<PlayerDataManagerScript>.Instance;

        AnimaKind = PDataMSc.GameData.SelectAnima;

        KayakuDaruWaveNo = -1;
        KayakuDaruStageNo = -1;

        StoryOKFlg = false;

        PDataMSc.SetPassiveData();

        // Read here because Start resets NextBattleKoukokuKind to NON and saves, which limits the
        // bonus to this battle.
        KoukokuKouka = PDataMSc.GameData.NextBattleKoukokuKind;
    }

    /// <summary>
    /// Prepares the run in order: UI and score, then the anima's bullet prefab holder, pools, area
    /// and stage numbers, and empty drop slots. It ends in INIT, which Update picks up on the next
    /// frame.
    /// </summary>
    void Start(){
        bool save_flg = false;

        SingletonMonoBehaviour<AdManager>.Instance.HideCustomBanner();
        SingletonMonoBehaviour<AdManager>.Instance.KakinDialogFlg = false;



        WhiteFadeSc.gameObject.SetActive(false);
        FadeSc.gameObject.SetActive(true);

        DamageOnCt = 0;

        DOTween.Init();
        DOTween.defaultEaseType = Ease.Linear;

        AreaStartFlg = true;

        // AnimaKind 1 maps to AnimaIcons[0].
        AnimaIconImage.sprite = AnimaIcons [ ( int)AnimaKind - 1 ];

        // Both score fields are still 0 here. ChNowPoints - 101 would wrap around as a ulong and
        // not equal NowPoints, so the check is skipped for this first write, which sets
        // ChNowPoints to 101.
        SetPoints(0, false);

        // Must come before SetPoolData, which builds the five PLAYER_TAMA pools from
        // PTamaMotoSc.PreTamaMotoObj.
        PTamaMotoSc = Instantiate( Resources.Load( PlayerTamaObjName[(int)AnimaKind] ) as GameObject ).GetComponent<PlayerTamaMotoScript>();

        SetPoolData();


        if ( PDataMSc.GameData.NextBattleKoukokuKind != EN_DOUGAKOUKOKU_KIND.NON ){
            save_flg = true;
            PDataMSc.GameData.NextBattleKoukokuKind = EN_DOUGAKOUKOKU_KIND.NON;
        }

        if ( save_flg ){
            PDataMSc.SaveData();
        }

        AreaNo = PDataMSc.SelectArea;

        // Areas 0-19 are normal areas, and 20 or more means MugenFlg mode. Both branches set
        // StageNo = AreaNo * 3, so area 20 gives stage 60. The MugenFlg branch then resets AreaNo
        // to 0 so it indexes MugenAreaName.
        if (AreaNo < 20){
            StageNo = AreaNo * 3;
        } else { //無限エリア中
            StageNo = AreaNo * 3;
            MugenFlg = true;
            MugenShuukai = 0;
            AreaNo = 0;
        }
        LocalStageNo = 0;

        // Five drop slots, matching the cap of five chests in CheckTakaraDrop.
        DropSkin = new EN_ITEM_KIND[5];
        for(int i = 0; i < 5; i++){
            DropSkin[i] = EN_ITEM_KIND.EN_NON_ITEM;
        }
        TakaraCt = 0;

        GameStatus = EN_GAME_STATUS.INIT;

        SingletonMonoBehaviour<SoundManager>.Instance.SoundMute( SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.SoundMute );
        // When the wave intro animation ends, FunctionCallBackPlayEnd moves the game to RUN.
        SSWaveRoot.FunctionPlayEnd = FunctionCallBackPlayEnd;

        // The back button pauses during RUN. CreateStory and Pause redirect it for a while;
        // StoryEnd and UnPause set it back.
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = PauseButtonOn;
    }

    /// <summary>
    /// Builds one PoolScript per EN_POOL_OBJ slot. It then draws instances from several pools ahead
    /// of time and places them at (-20, -20), so those objects already exist when play starts.
    /// </summary>
    void SetPoolData(){
        PlayerPoolObj = new PoolScript[(int)EN_POOL_OBJ.POOL_MAX_COUNT];
        PlayerPoolObj[(int)EN_POOL_OBJ.EXP_ITEM] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.EXP_ITEM], 50, 30, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.ESA_ITEM] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.ESA_ITEM], 40, 30, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.HIT] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.HIT], 80, 50, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.HIT_WEEK] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.HIT_WEEK], 20, 10, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.POWERUP] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.POWERUP],  3,  2, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.KAYAKUDARU] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.KAYAKUDARU],  8,  3, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.ESA3_ITEM] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.ESA3_ITEM], 30, 15, 30);
        PlayerPoolObj[(int)EN_POOL_OBJ.HIT_KATAI] = PoolScript.GetObjectPool(PrePoolObj[(int)EN_POOL_OBJ.HIT_KATAI], 50, 30, 30);
        for(int i = 0; i < 5; i++){
            // One pool per player bullet prefab of the anima-specific PTamaMotoSc. PreTamaMotoObj
            // needs at least five entries.
            PlayerPoolObj[(int)EN_POOL_OBJ.PLAYER_TAMA_P1 + i] = PoolScript.GetObjectPool(PTamaMotoSc.PreTamaMotoObj[i], 40, 20, 30);
        }
        for(int i = 0; i < PreAnimaTamaMotoObj.Length; i++){
            // ANIMA_TAMA pools take consecutive EN_POOL_OBJ slots from ANIMA_TAMA_P1, one per
            // prefab.
            PlayerPoolObj[(int)EN_POOL_OBJ.ANIMA_TAMA_P1 + i] = PoolScript.GetObjectPool(PreAnimaTamaMotoObj[i], 30, 10, 30);
        }
        Vector3 pos = new Vector3(-20, -20, 0);
        int first_ct;
        // With an ad bonus active, 30 objects of the exp pool are created up front instead of 3.
        if ( KoukokuKouka != EN_DOUGAKOUKOKU_KIND.NON ){
            first_ct = 30;
        } else {
            first_ct = 3;
        }
        for(int i = 0; i < first_ct; i++){
            GameObject obj = PlayerPoolObj[(int)EN_POOL_OBJ.EXP_ITEM].GetInstance();
            obj.transform.position = pos;
        }
        for(int i = 0; i < 20; i++){
            GameObject obj = PlayerPoolObj[(int)EN_POOL_OBJ.ESA_ITEM].GetInstance();
            obj.transform.position = pos;
        }
        for(int i = 0; i < 10; i++){
            GameObject obj = PlayerPoolObj[(int)EN_POOL_OBJ.ESA3_ITEM].GetInstance();
            obj.transform.position = pos;
        }
        // Each pass draws one HIT and one HIT_KATAI effect, giving 30 of each, and calls
        // NextDisabele on both.
        for(int i = 0; i < 30; i++){
            GameObject obj = PlayerPoolObj[(int)EN_POOL_OBJ.HIT].GetInstance();
            obj.transform.position = pos;
            obj.GetComponent<UnEnableTimeScript>().NextDisabele();

            obj = PlayerPoolObj[(int)EN_POOL_OBJ.HIT_KATAI].GetInstance();
            obj.transform.position = pos;
            obj.GetComponent<UnEnableTimeScript>().NextDisabele();
        }
        for(int i = 0; i < 10; i++){
            GameObject obj = PlayerPoolObj[(int)EN_POOL_OBJ.HIT_WEEK].GetInstance();
            obj.transform.position = pos;
            obj.GetComponent<UnEnableTimeScript>().NextDisabele();
        }
        // One POWERUP and one KAYAKUDARU object are drawn and then deactivated at once.
        GameObject GMS = PlayerPoolObj[(int)EN_POOL_OBJ.POWERUP].GetInstance();
        GMS.SetActive(false);

        GMS = PlayerPoolObj[(int)EN_POOL_OBJ.KAYAKUDARU].GetInstance();
        GMS.SetActive(false);

        //火薬ダルの弾
        for(int i = 0; i < 5; i++){
            for(int c = 0; c < 30; c++){
                GameObject obj = PlayerPoolObj[(int)EN_POOL_OBJ.PLAYER_TAMA_P1 + i].GetInstance();
                obj.transform.position = pos;
            }
        }
        //アニマの弾
        int Pt = PDataMSc.ExAnimaLvData.param[(int)AnimaKind].AtkPatarn;
        for(int i = 0; i < 15; i++){
            GMS = PlayerPoolObj[(int)EN_POOL_OBJ.ANIMA_TAMA_P1 + Pt].GetInstance();
            GMS.transform.position = pos;
        }

    }

    //ウエーブの１部開始処理
    void WaveStartAnime(int wno){
        // wno picks the name from WaveAnimeName, so it must be 0-4. The end of the animation calls
        // FunctionCallBackPlayEnd.
        SSWaveRoot.gameObject.SetActive(true);
        int tw = SSWaveRoot.IndexGetAnimation( WaveAnimeName[ wno ] );
        SSWaveRoot.AnimationPlay( tw, 1, -1, 0f);
    }

    /// <summary>
    /// Acts only while AreaStartFlg is set. INIT loads the area prefab. WAVE_JYUNBI starts the
    /// wave, decides on a story and begins the fade-in. DATA_OK either plays the intro or freezes
    /// time for the story, and STORY_END resumes once the story is done.
    /// </summary>
    void Update(){

        if ( AreaStartFlg ){

            if ( GameStatus == EN_GAME_STATUS.INIT ){
                if ( MugenFlg ){
                    AreaGameObj = Instantiate(  Resources.Load( MugenAreaName[ AreaNo ] ) as GameObject, TekiViewObj.transform );
                } else {
                    AreaGameObj = Instantiate(  Resources.Load( AreaName[ AreaNo ] ) as GameObject, TekiViewObj.transform );
                }
                AreaGameObj.transform.localPosition = Vector3.zero;
                AreaMSc = AreaGameObj.GetComponent<AreaManagerScript>();
                GameStatus = EN_GAME_STATUS.DATA_READ;
            } else if ( GameStatus == EN_GAME_STATUS.WAVE_JYUNBI ){
                // StartWave receives the current LocalStageNo before the fade begins.
                AreaMSc.StartWave( 0f, LocalStageNo );

                // When TutorialSt is 0, CreateStory looks for a story. Any other value skips it
                // and starts the main BGM now.
                if ( SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.TutorialSt != 0 ){
                    SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_MAIN);
                    StoryOKFlg = true;
                } else {
                    StoryOKFlg = false;
                    CreateStory();
                }

                if ( MugenFlg ){
                    // On later MugenFlg areas, StageChangeCoroutine covered the screen with the
                    // white fade, so the white fade is reversed. The first area of the first loop
                    // fades from black, as normal areas do.
                    if ( AreaNo != 0 || MugenShuukai != 0 ){
                        WhiteFadeSc.FadeOut( WhiteFadeOutEnd );
                    } else {
                        FadeSc.FadeOut( FadeOutEnd );
                    }
                } else {
                    FadeSc.FadeOut( FadeOutEnd );
                }

                // FadeOutEnd or WhiteFadeOutEnd leaves FADE, and each sets DATA_OK only if the
                // status is still FADE.
                GameStatus = EN_GAME_STATUS.FADE;
            } else if ( GameStatus == EN_GAME_STATUS.DATA_OK ){

                // If CreateStory found no story, it already set StoryOKFlg; its STAGE_TEXT was
                // overwritten by FADE above. In that case the intro starts here.
                if(StoryOKFlg){
                    GameStatus = EN_GAME_STATUS.STAGE_TEXT;
                    WaveStartAnime(0);
                }else{
                    // A timeScale of 0 also halts WaitForSeconds coroutines until 1 is restored
                    // after the story.
                    Time.timeScale = 0;
                    GameStatus = EN_GAME_STATUS.STORY; //次のストーリーオーケーフラグが立つのを待つ
                }
            } else if ( GameStatus == EN_GAME_STATUS.STORY_END ){ //ストーリーエンド
                if(StoryOKFlg){ //タッチに反応させない用
                    Time.timeScale = 1;
                    SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_MAIN);
                    GameStatus = EN_GAME_STATUS.STAGE_TEXT;
                    WaveStartAnime(0);
                    StoryOKFlg = false;

                    // Unloads unreferenced assets, then runs two GC passes around
                    // WaitForPendingFinalizers so objects freed by finalizers are also collected.
                    // The same sequence is used at each area or scene change.
                    Resources.UnloadUnusedAssets();
                    System.GC.Collect();
                    System.GC.WaitForPendingFinalizers();
                    System.GC.Collect();
                }
            }
        }
    }

    /// <summary>
    /// Creates the story dialog and asks it for data for StageNo, passing this GameObject. If there
    /// is none, the dialog is destroyed and the stage may start at once. Otherwise the back button
    /// is routed to the dialog's skip and the story BGM starts.
    /// </summary>
    void CreateStory(){
        GameObject GMS = Instantiate( PreStoryObj, DialogCanvasObj.transform );
        StageStartStoryScript SSSSc = GMS.GetComponent<StageStartStoryScript>();
        bool okflg = SSSSc.SetStoryData( StageNo, StageNo, gameObject, true );
        if ( !okflg ){ //ストーリーが見つからない。つまりボスステージではない
            Destroy( GMS );
            StoryOKFlg = true;
            GameStatus = EN_GAME_STATUS.STAGE_TEXT;
        } else {
            SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = SSSSc.SkipButtonOn;
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_STORY);
        }
    }

    /// <summary>
    /// For StageNo 0 it leaves the intro to Update's STORY_END branch. For any other stage it
    /// restores time, BGM and memory itself and starts the intro for LocalStageNo at once.
    /// </summary>
    public void StoryEnd(){ //ストーリーエンド
        if( StageNo == 0 ){
            StoryOKFlg = true;
            GameStatus = EN_GAME_STATUS.STORY_END; //次のストーリーオーケーフラグが立つのを待つ
        } else { //フェードアウト時にストーリーの最後を飛ばしたときでも呼ばれるため
            Time.timeScale = 1;
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_MAIN);
            Resources.UnloadUnusedAssets();
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            System.GC.Collect();
            GameStatus = EN_GAME_STATUS.STAGE_TEXT;
            WaveStartAnime( LocalStageNo );
        }
        // On both paths the back button returns to pausing.
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = PauseButtonOn;
    }

    //今のアニメーションが終わったら呼ばれる処理
    public bool FunctionCallBackPlayEnd(Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl)
    {
        // For stage 0 of an area, Update already started the wave at WAVE_JYUNBI, so only the
        // start sequence is switched off. Later stages start their wave here, after the intro.
        if ( LocalStageNo == 0 ){
            AreaStartFlg = false; //１度だけでよい
        } else {
            AreaMSc.StartWave( 0f, LocalStageNo );
        }
        GameStatus = EN_GAME_STATUS.RUN;

        SSWaveRoot.gameObject.SetActive(false);
        return(true);
    }

    public void TapGamen(){
        PlayerSc.TapDown();
    }
    public void TapUpGamen(){
        PlayerSc.TapUp();
    }


    /// <summary>
    /// Entry point for a cleared stage. It runs as a coroutine because MugenFlg area changes wait
    /// two seconds.
    /// </summary>
    public void NextStage(){
        StartCoroutine(StageChangeCoroutine());
    }

    /// <summary>
    /// Runs once the white fade covers the screen. It swaps in the area prefab for the new AreaNo
    /// and returns Update to DATA_READ, the state INIT reaches for the first area.
    /// </summary>
    void FadeWhiteCallBack(int ti){
        Destroy(AreaGameObj);

        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
        System.GC.Collect();

        AreaGameObj = Instantiate(  Resources.Load( MugenAreaName[ AreaNo ] ) as GameObject, TekiViewObj.transform );
        AreaGameObj.transform.localPosition = Vector3.zero;
        AreaMSc = AreaGameObj.GetComponent<AreaManagerScript>();
        GameStatus = EN_GAME_STATUS.DATA_READ;
        AreaStartFlg = true;
    }
    /// <summary>
    /// Moves only FADE to DATA_OK, so a status set in the meantime is not overwritten.
    /// PlayerAtarihantei(true) undoes the false set in StageChangeCoroutine.
    /// </summary>
    void WhiteFadeOutEnd( int  ti ){
        if ( GameStatus == EN_GAME_STATUS.FADE ){
            GameStatus = EN_GAME_STATUS.DATA_OK;
        }

        PlayerSc.PlayerAtarihantei(true);
        WhiteFadeSc.gameObject.SetActive(false);
    }

    /// <summary>
    /// Ends the current stage. In normal mode, the last stage of the area ends the run through
    /// GameOverFunc(true). In MugenFlg mode, the last stage moves to the next area, waits two
    /// seconds and starts the white fade. Otherwise it advances the counters and plays the next
    /// intro.
    /// </summary>
    IEnumerator StageChangeCoroutine(){
        if ( GameStatus >= EN_GAME_STATUS.GAMEOVER ){
            yield break;
        }
        // RUN_END keeps ReqHaikeiMove true while the switch is decided.
        GameStatus = EN_GAME_STATUS.RUN_END;

        if ( !MugenFlg ){ //無制限ではない時
            // With 3 StageDatas, LocalStageNo 2 is the last stage, since 2 + 1 >= 3.
            if ( ( LocalStageNo + 1 ) >= AreaMSc.StageDatas.Length ){ //エリアレベルがエリア最大ステージ数と同じだったら
                StageNo++;

                // StageNo is already incremented here. Clearing the last stage of area 0 (stage 2
                // becomes 3) with a saved StageClearNo of 2 sets the flag and stores SelectArea +
                // 1.
                if ( PDataMSc.GameData.StageClearNo < StageNo ){
                    PDataMSc.ResultNextAreaFlg = true;
                    PDataMSc.GameData.ZenkaiSelectAreaNo = PDataMSc.SelectArea + 1;
                } else {
                    PDataMSc.ResultNextAreaFlg = false;
                }
                PlayerSc.BattleClear();
                GameOverFunc(true);
                yield break;
            }
        }else{ //無制限
            if ( ( LocalStageNo + 1 ) >= AreaMSc.StageDatas.Length ){
                StageNo++;
                AreaNo++;
                LocalStageNo = 0;
                // AreaNo wraps after the twentieth area, so 19 becomes 0 and MugenShuukai goes
                // from 0 to 1. StageNo keeps counting; the ReqMugen methods subtract 60 from it
                // for each MugenShuukai.
                if( AreaNo > 19 ){
                    AreaNo = 0;
                    MugenShuukai++;
                }
                GameStatus = EN_GAME_STATUS.AREA_CHANGE_INIT; //最後倒したときにタマが発射できるように
                yield return new WaitForSeconds ( 2f ); //敵弾が画面外に出るまで待つ
                if ( GameStatus < EN_GAME_STATUS.GAMEOVER ){ //時差GAMEOVER判定を回避する
                    PlayerSc.PlayerAtarihantei(false);
                    GameStatus = EN_GAME_STATUS.AREA_CHANGE;
                    WhiteFadeSc.gameObject.SetActive(true);
                    WhiteFadeSc.FadeBlack( FadeWhiteCallBack );
                }
                yield break;
            }
        }

        if ( GameStatus >= EN_GAME_STATUS.GAMEOVER ){ //時差GAMEOVER判定を回避する
            yield break;
        }
        // Same-area case: StageNo 4 with LocalStageNo 1 becomes 5 with 2, and the intro for index
        // 2 plays. FunctionCallBackPlayEnd then starts that wave.
        StageNo++;
        LocalStageNo++;

        GameStatus = EN_GAME_STATUS.STAGE_TEXT;
        WaveStartAnime( LocalStageNo );
        yield return new WaitForSeconds(0.5f);
    }

    /// <summary>
    /// Waits one second of scaled time, then shows the story, freezes time and enters STORY.
    /// </summary>
    IEnumerator WaitStoryCo(){
        yield return new WaitForSeconds(1f);
        CreateStory();
        Time.timeScale = 0;
        GameStatus = EN_GAME_STATUS.STORY;
    }

    /// <summary>
    /// Ends the run once, as a clear or a defeat. GAMECLEAR or GAMEOVER blocks later calls and
    /// stage changes. It then stores the score, best score and stage reached, updates counters,
    /// copies drops, saves, and loads ResultScene after 3.2 s on a clear or 2 s on a defeat.
    /// </summary>
    void GameOverFunc( bool area_clear ){
        if ( GameStatus >= EN_GAME_STATUS.GAMEOVER ){
            Debug.LogError("ゲームオーバーが２回きてるよ。今までなら問題が起こっている");
            return;
        }

        if ( area_clear ){
            GameStatus = EN_GAME_STATUS.GAMECLEAR;
        } else{
            GameStatus = EN_GAME_STATUS.GAMEOVER;
        }

        // Same consistency repair as AddPoints, so the saved score equals ChNowPoints - 101.
        if ( NowPoints != ( ChNowPoints - 101 ) ){
            Debug.LogError("ポイントが変だよ");
            NowPoints = ( ChNowPoints - 101 );
        }

        if ( PDataMSc.GameData.MaxPoint < (long)NowPoints ){
            PDataMSc.GameData.MaxPoint = (long)NowPoints;
        }
        PDataMSc.KonkaiPoint = (long)NowPoints;
        PDataMSc.KonkaiClearStageNo = StageNo;
        
        PDataMSc.AreaClearFlg = false;
        // GameOverFunc(true) is only called for a normal area, so MugenFlg runs leave AreaClearFlg
        // false.
        if ( !MugenFlg && area_clear ){
            PDataMSc.AreaClearFlg = true;
        }

        // While TutorialSt is not -1, the run only sets it to -1. After that, each run increments
        // PlayCt and counts ReviewCt down, stopping at 0.
        if ( PDataMSc.GameData.TutorialSt != -1 ){
            PDataMSc.GameData.TutorialSt = -1;
        } else {
            PDataMSc.GameData.PlayCt++;
            if ( PDataMSc.GameData.ReviewCt > 0 ){
                PDataMSc.GameData.ReviewCt--;
            }
        }
        GetDropSkin();

        PDataMSc.SaveData();

        if ( area_clear ){
            ClearAnimeObj.SetActive(true);
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_CLEAR, false);
            StartCoroutine( ChangeGameGamen("ResultScene", 3.2f ) );
        }else{
            StartCoroutine( ChangeGameGamen("ResultScene", 2 ) );
        }
    }

    public void CheckTaru(int stage_no, int wave_no){ //ウエーブの開始時に呼ばれ、弾の放出を監視する別スクリプトに渡す

        // A barrel spawns only when both the stage and the wave match. Its attack is Atk ×
        // TaruPowerupHosei[PowerUpLv] × (1 + passive bonus). For example, Atk 100 at PowerUpLv 2
        // with a 0.1 bonus gives 100 × 1.4 × 1.1 = 154.
        if( stage_no == KayakuDaruStageNo ){
            if(wave_no == KayakuDaruWaveNo){

                GameObject taru_obj = PlayerPoolObj[(int)EN_POOL_OBJ.KAYAKUDARU].GetInstance();
                if( taru_obj != null){
                    double p_atk = PlayerSc.Atk * TaruPowerupHosei[ PlayerSc.PowerUpLv ];
                    p_atk *= (float)(1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_TARU_ATK_UP]);
                    taru_obj.GetComponent<TaruScript>().SetTaruData( p_atk , PlayerSc.AtkKeisuu, gameObject);
                } else {
                    Debug.LogError("火薬ダルがプールに不足");
                }
            }
        }
    }    

    /// <summary>
    /// Copies the five slots into player data. A ticket adds one ticket. Another item is granted
    /// through AddItemData and marked new if its ItemLv was 0. An empty slot clears its flag.
    /// </summary>
    void GetDropSkin(){
        for(int i = 0; i < 5; i++){
            if ( DropSkin[i] == EN_ITEM_KIND.EN_TICKET ){
                PDataMSc.NewSkinFlg[i] = false;
                PDataMSc.ChTicket(1, false );
            } else if ( DropSkin[i] != EN_ITEM_KIND.EN_NON_ITEM ){
                // Checked before AddItemData, so the flag reflects ownership before this drop.
                if ( PDataMSc.GameData.ItemLv[ (int)DropSkin[i] ] == 0 ){
                    PDataMSc.NewSkinFlg[i] = true;
                } else {
                    PDataMSc.NewSkinFlg[i] = false;
                }

                PDataMSc.AddItemData( DropSkin[i], false, 0 );
            } else {
                PDataMSc.NewSkinFlg[i] = false;
            }
            PDataMSc.DropSkinData[i] = DropSkin[i];
        }
    }

    /// <summary>
    /// Picks at most one item for a chest. Fixed first drops for StageNo 2, 5 and 11 come first
    /// while StageClearNo has not passed them. Otherwise one roll is compared with a running sum of
    /// each entry's chance, scaled by the anima's ItemDropUp and the treasure passive.
    /// </summary>
    EN_ITEM_KIND DropSkinData( EN_ITEM_KIND[] skin, float[] kaku , bool rare_flg = false ){

        EN_ITEM_KIND hakko = EN_ITEM_KIND.EN_NON_ITEM;
        float tama = UnityEngine.Random.Range( 0f,100f );
        float kakuritu_hikaku = 0;


        if ( StageNo == 2 && PDataMSc.GameData.StageClearNo <= 2 ){
            return EN_ITEM_KIND.EN_ATK_UP1;
        }

        //ノーマルカクサン初ドロップ用
        if ( StageNo == 5 && PDataMSc.GameData.StageClearNo <= 5 ){
            if ( PDataMSc.GameData.ItemLv[ (int) EN_ITEM_KIND.EN_ANIMA_KAKUSAN_LV1 ] == 0 ){
                return EN_ITEM_KIND.EN_ANIMA_KAKUSAN_LV1;
            } else {
                Debug.LogError("通常ではあってはいけない。KAKUSAN_LV1 持ってるよ");
                return EN_ITEM_KIND.EN_NON_ITEM;
            }
        }

        //BIGカクサン初ドロップ用
        if ( StageNo == 11 && PDataMSc.GameData.StageClearNo <= 11 ){
            if ( PDataMSc.GameData.ItemLv[ (int) EN_ITEM_KIND.EN_ANIMA_BIG_LV1 ] == 0 ){
                return EN_ITEM_KIND.EN_ANIMA_BIG_LV1;
            } else {
                Debug.LogError("通常ではあってはいけない。BIG_LV1 持ってるよ");
                return EN_ITEM_KIND.EN_NON_ITEM;
            }
        }

        int skin_count = skin.Length;
        float kaku_w;
        for ( int i = 0; i < skin_count; i++ ){
            // The list ends at the first EN_NON_ITEM, and a running sum of 0 or less also stops
            // it.
            if ( skin[i] == EN_ITEM_KIND.EN_NON_ITEM ){
                break;
            }
            kaku_w = kaku[i] * PDataMSc.ExAnimaData.param[(int)AnimaKind].ItemDropUp
                                * (float)(1 + PDataMSc.Passive_Data[(int)EN_PASSIVE_KIND.EN_TAKARA_KAKU_UP]);
            kakuritu_hikaku += kaku_w;
            if ( kakuritu_hikaku <= 0 ){
                break;
            }

            // Chances 10 and 20 with a multiplier of 1 give sums of 10 and 30. A roll of 25 picks
            // the second entry, and a roll of 35 drops nothing. An item already at MaxLv turns
            // into a ticket.
            if ( tama < kakuritu_hikaku ){
                if ( skin[i] == EN_ITEM_KIND.EN_TICKET ){
                    hakko = EN_ITEM_KIND.EN_TICKET;
                    break;
                }
                //MAXLV計算 (チケットは確率が出ないので、チケット時は計算なし)
                int max_lv = PDataMSc.ExItemData.param[ (int)skin[i] ].MaxLv;

                if ( PDataMSc.GameData.ItemLv[ (int)skin[i] ] < max_lv ){
                    hakko = skin[i];
                    break;
                }
                hakko = EN_ITEM_KIND.EN_TICKET;
                break;
            }
        }

        return hakko;
    }
    /// <summary>
    /// Normal runs read the drop table row for StageNo, and MugenFlg runs read row StageNo % 60, so
    /// stage 125 uses row 5. Only a successful roll fills the next slot and starts its chest.
    /// </summary>
    public void CheckTakaraDrop( Vector3 pos, bool rare_flg = false ){
        EN_ITEM_KIND drop_skin = EN_ITEM_KIND.EN_NON_ITEM;

        if ( TakaraCt >= 5 ) //宝箱が５個目以上は出さない
            return;

        if ( !MugenFlg ){
            drop_skin = DropSkinData( PDataMSc.ExStageTakaraData.param[ StageNo ].DropItems
                                    , PDataMSc.ExStageTakaraData.param[ StageNo ].DropKaku
                                    , false );
        } else {
            int m_no = StageNo % 60;
            drop_skin = DropSkinData( PDataMSc.ExShuukaiData.param[m_no].DropItems
                                    , PDataMSc.ExShuukaiData.param[m_no].DropKaku
                                    , false );
        }

        if ( drop_skin != EN_ITEM_KIND.EN_NON_ITEM ){
            DropSkin[ TakaraCt ] = drop_skin;
            TakaraSc[ TakaraCt ].TakaraStart( pos );

            TakaraCt++;
        }
    }

    public bool ReqHaikeiMove(){
        // Statuses STAGE_TEXT..RUN_END and GAMECLEAR, by enum order, keep the background moving.
        if ( EN_GAME_STATUS.STAGE_TEXT <= GameStatus && GameStatus <= EN_GAME_STATUS.RUN_END || GameStatus == EN_GAME_STATUS.GAMECLEAR ){
            return true;
        }

        return false;
    }

    /// <summary>
    /// Each call flashes DamageImageObj for 0.3 s of scaled time, and overlapping calls extend the
    /// flash until the last one ends.
    /// </summary>
    public void DamageDraw(){
        StartCoroutine(DamageDrawCoroutine());
    }

    IEnumerator DamageDrawCoroutine(){
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_DAMAGE,false);
        DamageImageObj.SetActive(true);
        DamageOnCt++;
        yield return new WaitForSeconds(0.3f);
        DamageOnCt--;

        if( DamageOnCt == 0){
            DamageImageObj.SetActive(false);
        }
    }

    /// <summary>
    /// If the run has already ended, GameOverFunc returns early, but the object is still shown and
    /// the enemies are still stopped.
    /// </summary>
    public void GameOver(){
        GameOverObj.SetActive(true);
        AreaMSc.NowWaveTekiMoveStop();
        GameOverFunc(false);
    }

    /// <summary>
    /// Repairs NowPoints from ChNowPoints if they disagree, adds the points and clamps at
    /// ulong.MaxValue - 5. The label then shows 1234567 as 1,234,567.
    /// </summary>
    public void AddPoints( ulong pointsToAdd ){
        if ( NowPoints != ( ChNowPoints - 101 ) ){
            Debug.LogError("ポイントが変だよ");
            NowPoints = ( ChNowPoints - 101 );
        }

        NowPoints += pointsToAdd;
        if ( NowPoints >= ulong.MaxValue - 5 ){
            NowPoints = ulong.MaxValue - 5;
            Debug.LogError("ポイントが最大値を超えたよ");
        }

        // In an unchecked context, this +101 and the -101 in the check wrap together, so the pair
        // still matches at the clamp value.
        ChNowPoints = NowPoints + 101;
        ScoreLabel.text = string.Format("{0:#,##0}", NowPoints);
    }
    /// <summary>
    /// Replaces the score. Passing check as false skips the repair, which Start needs for the first
    /// write.
    /// </summary>
    public void SetPoints(ulong points , bool check = true){
        if ( check && NowPoints != ( ChNowPoints - 101 ) ){
            Debug.LogError("ポイントが変だよ");
            NowPoints = ( ChNowPoints - 101 );
        }

        NowPoints = points;
        if ( NowPoints >= ulong.MaxValue - 5 ){
            NowPoints = ulong.MaxValue - 5;
            Debug.LogError("ポイントが最大値を超えたよ");
        }

        ChNowPoints = NowPoints + 101;
        ScoreLabel.text = string.Format("{0:#,##0}", NowPoints);
    }

    /// <summary>
    /// Splits num into a mantissa and the exponent kei. Values of 10 or more are divided by 10
    /// until below 10, adding 1 to kei each time: 12345 with kei 0 becomes 1.2345 with kei 4. A
    /// value between 0 and 1 is multiplied by 10 once, and only if kei is positive: 0.5 with kei 3
    /// becomes 5 with kei 2.
    /// </summary>
    public void Seikika(ref double num, ref int kei){
        double ans = num;
        int kei_tyousei = 0;

        if ( ans >= 10 ){
            while ( ans >= 10 ){
                ans = ans / 10;
                kei_tyousei++;
            }
        }
        else if ( 0 < ans && ans < 1 && kei >0 ){
            ans = ans * 10;
            kei_tyousei--;
        }
        num = ans;
        kei = kei + kei_tyousei;
    }
    /// <summary>
    /// Uses ExShuukaiData row StageNo - 60 - MugenShuukai * 60, so stage 65 in loop 0 and stage 125
    /// in loop 1 both read row 5. Loops 0-2 use TekiHpBai[MugenShuukai]. From loop 3 on, it uses
    /// TekiHpBai[2] and also multiplies by 1 + (MugenShuukai - 2) × 1.5, which is 2.5 in loop 3 and
    /// 4 in loop 4.
    /// </summary>
    public void ReqMugenMaxHp( ref double mhp ){

        if ( MugenShuukai < 3 ){
            mhp = mhp * SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ExShuukaiData.param[ StageNo - 60 - MugenShuukai * 60 ].TekiHpBai[ MugenShuukai  ];
        } else {
            mhp = mhp * SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ExShuukaiData.param[ StageNo - 60 - MugenShuukai * 60 ].TekiHpBai[ 2 ];
            mhp = mhp * ( 1 + ( MugenShuukai - 2 ) * 1.5 );
        }
    }
    /// <summary>
    /// Same row choice as ReqMugenMaxHp, applied to TekiExpBai. From loop 3 on, only the loop-2
    /// factor applies, with no extra growth.
    /// </summary>
    public void ReqMugenExp( ref double m_exp ){
        if ( MugenShuukai < 3 ){
            m_exp = m_exp * SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ExShuukaiData.param[ StageNo - 60 - MugenShuukai * 60 ].TekiExpBai[ MugenShuukai  ];
        } else {
            m_exp = m_exp * SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ExShuukaiData.param[ StageNo - 60 - MugenShuukai * 60 ].TekiExpBai[ 2 ];
        }
    }
    /// <summary>
    /// Same as ReqMugenExp, applied to TekiPointBai.
    /// </summary>
    public void ReqMugenPoint( ref double m_point ){
        if ( MugenShuukai < 3 ){
            m_point = m_point * SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ExShuukaiData.param[ StageNo - 60 - MugenShuukai * 60 ].TekiPointBai[ MugenShuukai  ];
        } else {
            m_point = m_point * SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.ExShuukaiData.param[ StageNo - 60 - MugenShuukai * 60 ].TekiPointBai[ 2 ];
        }
    }

    /// <summary>
    /// At level 1500 the number is swapped for the max marker. This method never shows the label
    /// again.
    /// </summary>
    public void SetPlayerLvText(int lv){
        if ( lv == 1500 ){
            PlayerLvLabel.gameObject.SetActive(false);
            PlayerLvObj.SetActive(false);
            PlayerLvMaxObj.SetActive(true);
        } else {
            PlayerLvLabel.text = lv.ToString();
        }
    }

    /// <summary>
    /// Same swap as SetPlayerLvText, at level 100.
    /// </summary>
    public void SetAnimaLvText(int lv){
        if ( lv == 100 ){
            AnimaLvLabel.gameObject.SetActive(false);
            AnimaLvObj.SetActive(false);
            AnimaLvMaxObj.SetActive(true);
        } else {
            AnimaLvLabel.text = lv.ToString();
        }
    }

    public void SetPlayerExpSlider(float tf){
        PlayerExpSlider.value = tf;
    }

    public void SetAnimaExpSlider(float tf){
        AnimaExpSlider.value = tf;
    }

    /// <summary>
    /// Shows animation 1 on the upper root and 0 on the lower one, with a looping sound.
    /// WarrningEndCoro ends them after two seconds of scaled time, so a pause makes the warning
    /// last longer.
    /// </summary>
    public void WarrningStart(){
        SSWarrningRootUp.gameObject.SetActive(true);
        SSWarrningRootBottom.gameObject.SetActive(true);
        SSWarrningRootUp.HideSetForce( -1, false, false );
        SSWarrningRootBottom.HideSetForce( -1, false, false );
        SSWarrningRootUp.AnimationPlay( 1, 1, -1, 0f);
        SSWarrningRootBottom.AnimationPlay( 0, 1, -1, 0f);
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE_Loop( EN_SE_SYSTEM.SE_WARRNING );
        StartCoroutine( WarrningEndCoro() );
    }

    IEnumerator WarrningEndCoro(){
        yield return new WaitForSeconds(2f);
        SSWarrningRootUp.gameObject.SetActive(false);
        SSWarrningRootBottom.gameObject.SetActive(false);
        SSWarrningRootUp.HideSetForce( -1 , true, false );
        SSWarrningRootBottom.HideSetForce( -1, true, false );
        SingletonMonoBehaviour<SoundManager>.Instance.StopSE_Loop();
    }
    /// <summary>
    /// Acts only during RUN, so presses during intros, stories, fades or after the run ends are
    /// ignored.
    /// </summary>
    public void PauseButtonOn(){
        if ( GameStatus == EN_GAME_STATUS.RUN ){
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE( EN_SE_SYSTEM.SE_PIKO_OK, false );
            PDataMSc.RunPauseFlg = true;
            Pause();
        }
    }

    /// <summary>
    /// Toggles on Time.timeScale. While time runs, it freezes time, saves GameStatus and shows the
    /// dialog unless pause_view is false. While time is already 0, it unpauses instead.
    /// </summary>
    public void Pause( bool pause_view = true ){
        if( Time.timeScale > 0 ){
            Time.timeScale = 0;
            _statusBeforePause = GameStatus;
            GameStatus = EN_GAME_STATUS.PAUSE;

            if ( pause_view ){
                GameObject Dialog = Instantiate( PrePauseObj, DialogCanvasObj.transform );
                PauseDialogScript PDSc = Dialog.GetComponent<PauseDialogScript>();
                // The dialog's TapEvent handles the back button until UnPause restores
                // PauseButtonOn.
                SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = PDSc.TapEvent;
            }
        }else{
            UnPause();
        }
    }
    /// <summary>
    /// Clears RunPauseFlg, which PauseButtonOn set, and restores time, the saved status and the
    /// back button.
    /// </summary>
    void UnPause( ){
        PDataMSc.RunPauseFlg = false;
        Time.timeScale = 1;
        GameStatus = _statusBeforePause;
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = PauseButtonOn;
    }

    /// <summary>
    /// Has the same FADE-only guard as WhiteFadeOutEnd, then hides the black fade.
    /// </summary>
    void FadeOutEnd( int ti ){
        if ( GameStatus == EN_GAME_STATUS.FADE ){
            GameStatus = EN_GAME_STATUS.DATA_OK;
        }
        FadeSc.gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits wait_time of scaled time, then loads the scene with activation held back. Unity stops
    /// progress near 0.9 in that mode, so the loop waits a frame at a time until then and then
    /// fades to black.
    /// </summary>
    IEnumerator ChangeGameGamen( string scene_name, float wait_time = 0 ){
        yield return new WaitForSeconds(wait_time);
        Async = SceneManager.LoadSceneAsync( scene_name );
        Async.allowSceneActivation = false;
    
        while (Async.progress < 0.899f){
            yield return new WaitForSeconds(0f);
        }
        FadeSc.gameObject.SetActive(true);
        FadeSc.FadeBlack( FadeBlackCallBack );

    }

    /// <summary>
    /// Frees memory while the screen is black, then lets the loaded scene activate and replace this
    /// one.
    /// </summary>
    void FadeBlackCallBack(int fout){
        Resources.UnloadUnusedAssets();
        System.GC.Collect();
        System.GC.WaitForPendingFinalizers();
        System.GC.Collect();

        Async.allowSceneActivation = true;
    }
}
