/*
 * Picks a random stage and wave index for RunManagerScript, prepares every enemy in every wave
 * from its base object, and then drives wave progression. A wave ends when WaveCheckFlg is raised
 * and all waves up to WaveNo report ZenmetuFlg, or when the countdown set from NextWaveTime runs
 * out during RUN. NowWaveTekiZenmetu then either starts the next wave through StartWave, whose
 * coroutine waits and then loads it, or wraps WaveNo to 0 and calls NextStage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AreaManagerScript : MonoBehaviour
{
    [HideInInspector]
    public int WaveNo;
    private RunManagerScript RunManagerSc;

    //=========================================================================
    public StageDataSt[] StageDatas;
    [HideInInspector]
    public bool WaveCheckFlg;
    List<WaveScript> NowWaveScList;
    private float WaveCtDown;

    public GameObject[] TekiBaseObj;

    public int EsaMinNum = 1;
    public float EsaMinKaku = 80.0f;





    // Use this for initialization
    void Start ()
    {
        NowWaveScList = new List<WaveScript>();

        WaveNo = 0;
        WaveCheckFlg = false;

        RunManagerSc = GameObject.FindWithTag("RunManagerTag").GetComponent<RunManagerScript>();

        //端でない場所からランダムに予備兵を選出する

        //エリアをランダムに設定する

        int stageno = Random.Range(0, StageDatas.Length);

        int waveno;

        // Random.Range with ints excludes its upper bound, so the first stage never draws wave 0
        // and the last stage never draws its final wave; e.g. 4 stages of 5 waves give waves 1 to
        // 4 for stage 0, 0 to 3 for stage 3 and 0 to 4 for the others.
        if (stageno == 0)
        {
            waveno = Random.Range(1, StageDatas[stageno].WaveObj.Length);
        }
        else if (stageno == StageDatas.Length - 1)
        {
            waveno = Random.Range(0, (StageDatas[stageno].WaveObj.Length - 1));
        }
        else
        {
            waveno = Random.Range(0, StageDatas[stageno].WaveObj.Length);
        }

        RunManagerSc.KayakuDaruStageNo = stageno;
        RunManagerSc.KayakuDaruWaveNo = waveno;

        //予備兵全読み込み
        for (int stage = 0; stage < StageDatas.Length; stage++)
        {
            for (int wave = 0; wave < StageDatas[stage].WaveObj.Length; wave++)
            {
                WaveScript wsc = StageDatas[stage].WaveObj[wave].GetComponent<WaveScript>();

                for (int tekino = 0; tekino < wsc.TekiObj.Count; tekino++)
                {
                    TekiScript tsc = wsc.TekiObj[tekino].GetComponent<TekiScript>();

                    // BaseKind is used as an index into TekiBaseObj, so the array needs an entry
                    // for each kind in use.
                    tsc.InitBaseTeki(TekiBaseObj[(int)tsc.BaseKind]);
                }
            }
        }

        RunManagerSc.GameStatus = EN_GAME_STATUS.WAVE_JYUNBI;
    }

    // Update is called once per frame
    void Update()
    {
        //ウエーブが移動しているものが完了したかチェック
        if (WaveCheckFlg)
        {
            // Covers waves 0 through WaveNo inclusive; NowWaveScList must already be filled by
            // SetNowWaveList.
            bool checkflg = true;

            //現在のwaveより前が全滅しているかチェック
            for(int i=0; i < (WaveNo+1); i++)
            {
                if(NowWaveScList[i].ZenmetuFlg == false)
                {
                    checkflg = false;
                    break;
                }
            }

            if(checkflg)
            {
                NowWaveTekiZenmetu();
            }
            // The flag is consumed whether or not the check passed, so it has to be raised again
            // for the next check.
            WaveCheckFlg = false;

        }

        //現在のwaveが存在した場合、時間が立つと次のウェーブに移行する
        if (RunManagerSc.GameStatus == EN_GAME_STATUS.RUN && WaveNo+1 < StageDatas[RunManagerSc.LocalStageNo].WaveObj.Length)
        {
            //ウエーブの時間が経てば次のWaveへ移行する
            WaveCtDown -= Time.deltaTime;
            // The enclosing condition excludes the final wave of a stage, so only the wipe-out
            // check ends that wave.
            if(WaveCtDown <= 0.0f)
            {
                NowWaveTekiZenmetu();
            }
        }

    }

    public void SetNowWaveList()
    {

        NowWaveScList.Clear();

        for (int i = 0; i < StageDatas[RunManagerSc.LocalStageNo].WaveObj.Length; i++)
        {
            NowWaveScList.Add(StageDatas[RunManagerSc.LocalStageNo].WaveObj[i].GetComponent<WaveScript>());
        }

        // The countdown restarts from the current wave's NextWaveTime each time a wave starts.
        WaveCtDown = NowWaveScList[WaveNo].NextWaveTime;
    }

    public void NowWaveTekiZenmetu()
    {
        WaveNo++;
        if (WaveNo >= StageDatas[RunManagerSc.LocalStageNo].WaveObj.Length)
        {
            WaveNo = 0;
            RunManagerSc.NextStage();
        }
        else
        {
            StartWave(0.0f, RunManagerSc.LocalStageNo);

        }
    }


    public void StartWave(float wait_time, int stageno)
    {
        SetNowWaveList();

        StartCoroutine(StartNextWaveCoroutine(wait_time, stageno));
       
    }

    IEnumerator StartNextWaveCoroutine(float tct, int stageno)
    {
        yield return new WaitForSeconds(tct);
        WaveScript wsc = StageDatas[stageno].WaveObj[WaveNo].GetComponent<WaveScript>();
        // Polls once per frame until the wave's object is inactive, so a wave that is still active
        // is not reloaded.
        while (wsc.gameObject.activeSelf)
        {
            yield return null;
        }

        bool set_bgm = false;
        if (WaveNo >= StageDatas[stageno].WaveObj.Length - 1)
        {
            wsc.WaveTekiInit();//データをロード

            set_bgm = true;
          
            // Warning and boss music play only when StageClearNo is not above StageNo.
            if (SingletonMonoBehaviour <PlayerDataManagerScript>.Instance.GameData.StageClearNo <= RunManagerSc.StageNo)
            {
                RunManagerSc.WarrningStart();

                SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_BOSS);

            }
        }
        else
        {
            wsc.WaveTekiInit();//データをロード

        }

        if (!set_bgm)
        {
            // Other waves swap leftover boss music back to the main track.
            if(SingletonMonoBehaviour<SoundManager>.Instance.GetPlayBGM() == EN_BGM_KIND.BGM_BOSS)
            {
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_MAIN);
            }
        }

        //樽の判定はここで確かめる
        RunManagerSc.CheckTaru(stageno, WaveNo);

        // Stage 0 leaves GameStatus unchanged here.
        if (stageno != 0)
        {
            RunManagerSc.GameStatus = EN_GAME_STATUS.RUN;
        }



    }

    /// <summary>
    /// 古い奴を非アクティブにしておかないと、今から来るかが分からず予備兵が来ない
    /// </summary>
    public void NotActiveOldWaveObj()
    {
        if (WaveNo != 0)
        {
            StageDatas[RunManagerSc.LocalStageNo].WaveObj[WaveNo - 1].GetComponent<WaveScript>().WaveOnOff(false);
        }
    }



    public void NowWaveTekiMoveStop()
    {
        WaveScript wsc = StageDatas[RunManagerSc.LocalStageNo].WaveObj[WaveNo].GetComponent<WaveScript>();
        wsc.WaveTekiMoveStop();
    }
}
