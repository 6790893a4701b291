/*
 * Makes a companion object trail the player and, while armed, fire pooled projectiles on a fixed
 * period. The Set methods store the damage values, period and pool choice, AnimaAtkStart arms the
 * timer and AnimaAtkStop disarms it, and the following motion in Update runs either way.
 */
using UnityEngine;

public class AnimaScript : MonoBehaviour {

    private float AtkCt;
	private bool AtkFlg;

	private RunManagerScript RunMSc;
	private double Atk;
	private int AtkKeisuu;
    public GameObject AtkPosObj;
    private float AtkKankaku;
	private int AtkPNo;

    private Vector3 m_velocity = Vector3.zero;


    // Use this for initialization
    void Start () {
		RunMSc = GameObject.Find ("RunManagerObj").GetComponent<RunManagerScript> ();
		AtkFlg = false;
    }
	
	// Update is called once per frame
	void Update () {

        if (AtkFlg) {
          
            AtkCt -= Time.deltaTime;
            if (AtkCt <= 0.0f) {

                // Atk and AtkKeisuu go to every PlayerTamaSc entry of the shot, with the player's
                // object as the source.
                GameObject tama = RunMSc.PlayerPoolObj[((int)EN_POOL_OBJ.ANIMA_TAMA_P1 + AtkPNo)].GetInstance();   //ANIMA_TAMA_P1(13) + AtkPNo(0〜9)がプール13〜22であることを利用して書いてます。
                if (tama != null)
                {
				tama.transform.position = AtkPosObj.transform.position;
				PlayerTamaMatomeScript ptm = tama.GetComponent<PlayerTamaMatomeScript> ();
                for(int i=0;i< ptm.PlayerTamaSc.Length; i++)
                {
                    ptm.PlayerTamaSc[i].SetPlayerTamaData(Atk, AtkKeisuu,RunMSc.PlayerSc.gameObject);
                }
				// Carries the overshoot into the next interval, e.g. AtkKankaku 0.5 and AtkCt
				// -0.02 give 0.48.
				AtkCt = AtkKankaku+AtkCt;
			}
            else
            {
               // AtkCt is left at or below zero, so a new instance is requested again on the next
               // frame.
               Debug.LogError("アニマの弾が足りていない");  
            }
		}

		}
        transform.position = Vector3.SmoothDamp (transform.position, RunMSc.PlayerSc.AnimaObj.transform.position , ref m_velocity, 0.3f);


    }

	public void SetAnimaAtk(double atk , int keisuu)
	{
		Atk = atk;
		AtkKeisuu = keisuu;
	}
    public void SetAnimaAtkKankaku(float atk_t)
    {
        AtkKankaku = atk_t;
    }
    public void SetAnimaAtkPatarn(int ano)
	{
		AtkPNo = ano;
	}

	public void AnimaAtkStart()
	{
		AtkFlg = true;
        // The first shot comes 0.05 s after arming, not a full period later.
        AtkCt = 0.05f;
    }
    public void AnimaAtkStop()
	{
		AtkFlg = false;
	}
}
