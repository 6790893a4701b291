/*
 * Moves an enemy bullet and resolves what it touches. It has two ways to move: a straight path
 * along Speed_vec times Speed, slowed to 30% while WaitTime is positive, or, when BlockFlg is set,
 * a sideways slide that turns into a fall once it touches the floor tag on its side. SetTamaData
 * or BlockStart should be called after spawning to set the owning enemy and the movement. HitFlg
 * is shared by OnTriggerEnter2D and Update so a bullet that is already being destroyed does
 * nothing more.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TekiTamaScript : MonoBehaviour {
    /// <summary>
    /// While positive, straight movement runs at 30% speed. WaitTimeCoro clears it after that many
    /// seconds, and only SetTamaData starts that coroutine.
    /// </summary>
    public  float   WaitTime;
    private Vector3 Speed_vec;
    private EN_TAMADOUSA TamaDousa;
    public  bool  BlockFlg;
    /// <summary>
    /// Set just before Destroy. Destroy only takes effect at the end of the frame, so this stops a
    /// second trigger in the same frame from dealing damage twice.
    /// </summary>
    private bool    HitFlg;
    private float   Speed = 2.0f;
    private TekiScript TekiSc;
    private bool    BlockYokoFlg;
    private Vector3 BlockYokoVec;
    private Vector3 BlockYukaVec;
    /// <summary>
    /// Each player bullet subtracts its TamaTuyosa from this, and the bullet dies at zero or below.
    /// </summary>
    public  int     TamaHp = 1;
    public  bool  AnimationViewFlg;
    private bool LeftFlg;

    // Use this for initialization
	void Awake() {
        BlockYokoFlg = false;
        // Falls at 3 units per second once the sideways phase of block mode ends.
        BlockYukaVec = new Vector3(0, -3.0f, 0);
    }

    /// <summary>
    /// Starts the sideways phase at 2.6 units per second toward the chosen side, sinking 1 unit per
    /// second. The vectors set here are used only when BlockFlg is true.
    /// </summary>
    public void BlockStart(GameObject teki_obj, bool left_flg)
    {
        if (teki_obj != null)
        {
            TekiSc = teki_obj.GetComponent<TekiScript>();
        }
        else
        {
            TekiSc = null;
        }
        LeftFlg = left_flg;
        BlockYokoFlg = true;
        if (left_flg)
        {
            BlockYokoVec = new Vector3(-2.6f, -1.0f, 0);
        }
        else
        {
            BlockYokoVec = new Vector3(2.6f, -1.0f, 0);
        }
    }

    public void SetTamaData(GameObject teki_obj, Vector3 sp_vec, float sp)
    {
        HitFlg = false;

        if (teki_obj != null)
        {
            TekiSc = teki_obj.GetComponent<TekiScript>();
        }
        else
        {
            TekiSc = null;
        }
        // Clearing z keeps the bullet on the 2D plane. sp_vec is not normalized, so its length
        // scales the speed: (1,1,5) with sp 2 moves (2,2,0) per second.
        sp_vec.z = 0;
        Speed_vec = sp_vec;
        Speed = sp;

        if (WaitTime > 0.0f)
        {
            StartCoroutine(WaitTimeCoro());
        }
    }

    private IEnumerator WaitTimeCoro()
    {
        yield return new WaitForSeconds(WaitTime);
        WaitTime = 0.0f;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (HitFlg) return;

        if (other.gameObject.CompareTag("PlayerTag"))
        {
            PlayerScript PlayerSc = other.gameObject.GetComponent<PlayerScript>();
            if (PlayerSc == null) return;
            if (!PlayerSc.Muteki_Flg)
            {
                PlayerSc.HpChange(-1);
            }
            GetComponent<Collider2D>().enabled = false;
            HitFlg = true;
            Destroy(gameObject);
            return;
        }

        if (other.gameObject.CompareTag("PlayerTamaTag") ||
            other.gameObject.CompareTag("AnimaTamaTag"))
        {
            PlayerTamaScript PTamaSc = other.gameObject.GetComponent<PlayerTamaScript>();
            if (PTamaSc.HitFlg) return;
            // With TamaHp 1, strength 1 leaves 0 and calls HitDraw, while strength 3 leaves -2 and
            // calls HitDrawOnly. With TamaHp 3, strength 1 leaves 2, so HARD is drawn and the
            // bullet survives.
            TamaHp -= PTamaSc.TamaTuyosa;
            if (TamaHp <= 0)
            {
                if (TamaHp == 0)
                {
                    PTamaSc.HitDraw(EN_HIT_TYPE.NORMAL);
                }
                else
                {
                    PTamaSc.HitDrawOnly(EN_HIT_TYPE.NORMAL);
                }
                GetComponent<Collider2D>().enabled = false;
                HitFlg = true;
                Destroy(gameObject);
            }
            else
            {
                PTamaSc.HitDraw(EN_HIT_TYPE.HARD);
            }
            return;
        }

        if (other.gameObject.CompareTag("SpTamaBakuhatuTag"))
        {
            SpTamaBakuhatuScript BakuSc = other.gameObject.GetComponent<SpTamaBakuhatuScript>();
            // An explosion uses the strength of the player bullet that owns it, and the effect is
            // drawn at this bullet's position.
            TamaHp -= BakuSc.PTamaSc.TamaTuyosa;
            if (TamaHp <= 0)
            {
                BakuSc.PTamaSc.BakuhatuHitDraw(gameObject.transform.position, EN_HIT_TYPE.NORMAL);
                GetComponent<Collider2D>().enabled = false;
                HitFlg = true;
                Destroy(gameObject);
            }
            else
            {
                BakuSc.PTamaSc.BakuhatuHitDraw(gameObject.transform.position, EN_HIT_TYPE.HARD);
            }
            return;
        }

        // A barrier or barrel removes the bullet whatever its TamaHp.
        if (other.gameObject.CompareTag("LevelUpBariaTag") ||
            other.gameObject.CompareTag("KayakuDaruTag"))
        {
            Vector3 pos = gameObject.transform.position;
            pos.z = 0.0f;
            // The hit effect comes from the enemy's HIT pool, so a bullet set up with a null enemy
            // shows none. "is not null" still reads a destroyed enemy's fields. The slot may be
            // empty, hence the null check.
            GameObject HitObj = TekiSc is not null ? TekiSc.RunMSc.PlayerPoolObj[(int)EN_POOL_OBJ.HIT].GetInstance() : null;
            if (HitObj != null)
            {
                HitObj.transform.position = pos;
            }
            GetComponent<Collider2D>().enabled = false;
            HitFlg = true;
            Destroy(gameObject);
        }

        if (BlockFlg)
        {
            if (BlockYokoFlg)
            {
                if (LeftFlg)
                {
                    // Touching the floor tag on its own side ends the sideways phase, and from
                    // then on Update applies BlockYukaVec.
                    if (other.gameObject.CompareTag("LYukaTag"))
                    {
                        BlockYokoFlg = false;
                    }
                }
                else
                {
                    if (other.gameObject.CompareTag("RYukaTag"))
                    {
                        BlockYokoFlg = false;
                    }
                }
            }
        }
	}

    // Update is called once per frame
	void Update () {
        if (HitFlg) return;
        // A bullet set up with a null enemy skips the area-change check.
        if (TekiSc is not null && TekiSc.RunMSc != null)
        {
            // During an area change every bullet with a known enemy removes itself.
            if (TekiSc.RunMSc.GameStatus == EN_GAME_STATUS.AREA_CHANGE)
            {
                Destroy(gameObject);
                return;
            }
        }
        // Bullets that fall below y -15.5 are removed.
        if (gameObject.transform.position.y < -15.5f)
        {
            Destroy(gameObject);
            return;
        }

        // Block mode ignores Speed_vec and Speed entirely.
        if (BlockFlg)
        {
            if (BlockYokoFlg)
            {
                transform.position += BlockYokoVec * Time.deltaTime;
            }
            else
            {
                transform.position += BlockYukaVec * Time.deltaTime;
            }
        }
        else
        {
            if (WaitTime <= 0)
            {
                transform.position += Speed_vec * Speed * Time.deltaTime;
            }
            else
            {
                transform.position += (Speed_vec * Speed * Time.deltaTime * 0.3f);
            }
        }
	}
}
