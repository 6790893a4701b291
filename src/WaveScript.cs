/*
 * Controls one wave of enemies. Awake caches each enemy's TekiScript, the parent's
 * AreaManagerScript and the object tagged RunManagerTag. While the game is in a run state, Update
 * polls enemy statuses every 0.1 seconds. When all enemies reach DIE or later, it flags the area
 * manager once. When all are DESTROY, it hides the wave and destroys the enemies. Between checks
 * the wave slides down while no enemy has PlayerMoveFlg set. WaveTekiInit resets the flags and
 * re-initializes the enemies.
 */
using UnityEngine;
using System.Collections.Generic;

public class WaveScript : MonoBehaviour {
    public  float NextWaveTime  = 10;
    float   Ms100TimeCt;

    public  List<GameObject> TekiObj;
    List<TekiScript> TekiSc;
    int     TekiCt;
    AreaManagerScript AreaManagerSc;
    float  KeikaTime;
    [HideInInspector]
    public bool ZenmetuFlg;   // 敵が全滅の時　True
    bool StageClearFlg;
    RunManagerScript RunManagerSc;
    bool WaveMoveFlg;
    public float WaveMoveY = 1.0f;
    public bool PowerUpFlg;
    
    void Awake () {
        Ms100TimeCt = 0;
        WaveMoveFlg = false;
        // TekiSc is built once here in the same order as TekiObj and is indexed in step with it
        // everywhere.
        TekiCt = TekiObj.Count;
        TekiSc = new List<TekiScript>();
        for (int i = 0; i < TekiCt; i++)
        {
            TekiSc.Add(TekiObj[i].GetComponent<TekiScript>());
        }
        AreaManagerSc = transform.parent.gameObject.GetComponent<AreaManagerScript>();
        ZenmetuFlg = false;
        StageClearFlg = false;

        RunManagerSc = GameObject.FindWithTag("RunManagerTag").GetComponent<RunManagerScript>();
    }

    void Update () {

        // In any other game status the wave freezes, both its polling and its movement.
        if (RunManagerSc.GameStatus != EN_GAME_STATUS.RUN &&
            RunManagerSc.GameStatus != EN_GAME_STATUS.RUN_START &&
            RunManagerSc.GameStatus != EN_GAME_STATUS.RUN_END)
        {
            return;
        }

        if (!ZenmetuFlg)
        {
            Ms100TimeCt += Time.deltaTime;
            if (Ms100TimeCt >= 0.1f)
            {
                // 全員が消えたかどうか
                bool zen_flg = true;
                // 倒したかどうか
                bool tou_flg = true;
                bool x_check = true;
                for (int i = 0; i < TekiCt; i++)
                {
                    if (TekiSc[i].Teki_Status != EN_TEKI_STATUS.DESTROY)
                    {
                        zen_flg = false;
                    }
                    // Statuses from DIE upward count as finished, so the wave clears once all
                    // reach that point even if not yet destroyed.
                    if (TekiSc[i].Teki_Status < EN_TEKI_STATUS.DIE)
                    {
                        tou_flg = false;
                    }
                    if (TekiSc[i].PlayerMoveFlg)
                    {
                        x_check = false;
                    }
                }
                // This is recomputed on each poll, so one enemy with PlayerMoveFlg halts the slide
                // until the next check.
                WaveMoveFlg = x_check;

                if (!StageClearFlg && tou_flg)
                {
                    StageClearFlg = true;
                    // Guarded by StageClearFlg, the area manager is told exactly once per
                    // initialization.
                    AreaManagerSc.WaveCheckFlg = true;
                    ZenmetuFlg = true;
                }

                if (zen_flg)
                {
                    WaveOnOff(false);
                    for (int i = 0; i < TekiCt; i++)
                    {
                        Destroy(TekiSc[i].gameObject);
                    }
                }
                // Subtracting keeps the leftover time: 0.13 becomes 0.03. A long frame still
                // triggers only one check.
                Ms100TimeCt -= 0.1f;
            }

            if (!StageClearFlg)
            {
                if (WaveMoveFlg)
                {
                    // This moves WaveMoveY units per frame, not per second, along the object's own
                    // down axis.
                    gameObject.transform.Translate(
                        Vector3.down * WaveMoveY);
                }
            }
        }
	}

    public void WaveOnOff(bool tb)
    {
        if (tb)
        {
            gameObject.transform.localPosition = Vector3.zero;
        }
        else
        {
            // 右に30m退避
            gameObject.transform.localPosition = new Vector3(30.0f, 0, 0);
        }
        
        gameObject.SetActive(tb);
    }

    public void WaveTekiInit()
    {
        Ms100TimeCt = 0.0f;
        ZenmetuFlg = false;
        StageClearFlg = false;
        WaveOnOff(true);
        WaveMoveFlg = true;

        TekiCt = TekiObj.Count;

        // -1 means no enemy gets the power-up. Otherwise the int Random.Range picks from 0 to
        // TekiCt-1.
        int pow_ct = -1;

        if (PowerUpFlg)
        {
            pow_ct = Random.Range(0, TekiCt);
        }

        int grd_ct;
        if (TekiCt <= 1)
        {
            grd_ct = -1;
        }
        else
        {
            // The exclusive upper bound gives 0 to TekiCt-2, so the last enemy is never chosen:
            // with 4 enemies the choice is 0, 1 or 2. A one-enemy wave gets none.
            grd_ct = Random.Range(0, TekiCt - 1);
        }

        int lr_flg = 0;
        for (int i = 0; i < TekiCt; i++)
        {
            bool grd_flg = false;
            if (grd_ct == i)
            {
                grd_flg = true;
            }
            if (pow_ct == i)
            {
                TekiSc[i].InitTeki(true, grd_flg, lr_flg, i);
            }
            else
            {
                TekiSc[i].InitTeki(false, grd_flg, lr_flg, i);
            }
        }
    }

    public void WaveTekiMoveStop()
    {
        for (int i = 0; i < TekiCt; i++)
        {
            // Enemies already at DIE or later are left alone.
            if (TekiSc[i].Teki_Status < EN_TEKI_STATUS.DIE)
            {
                TekiSc[i].MoveStop();
            }
        }
    }
}
