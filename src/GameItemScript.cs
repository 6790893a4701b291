/*
 * Item that pops upward when enabled, falls at a capped speed, bounces off side bounds and is
 * pulled toward the player once inside the player's pickup range. On trigger contact it applies
 * its effect to the player by kind and sets GetFlg, which makes FixedUpdate home it quickly onto
 * the player while a scale tween shrinks it and deactivates it. Every enable resets its state, so
 * the object can be reactivated and reused. For experience items, SetNum must be called before
 * pickup, because the award reads DNum.
 */
using UnityEngine;
using TMPro;

using DG.Tweening;
using DW;

public class GameItemScript : MonoBehaviour
{
    private bool PlayerLockOnFlg;
    private PlayerScript PlayerSc;
    private Rigidbody2D MyRigid2D;

    public EN_GAME_ITEM_KIND ItemKind;

    private bool GetFlg;

    private double DNum;

    private float Bound_X;

    void OnEnable()
    {
        // Clearing these flags on each enable means a reactivated item starts uncollected and not
        // locked on.
        GetFlg = false;

        PlayerLockOnFlg = false;

        if( MyRigid2D == null )
        {
            MyRigid2D = GetComponent<Rigidbody2D>();
        }

        // Zeroing the velocity first stops leftover motion from adding to the random upward pop
        // force.
        MyRigid2D.velocity = Vector2.zero;

        MyRigid2D.AddForce(new Vector2(UnityEngine.Random.Range(-6.0f,6.0f),UnityEngine.Random.Range(22.0f,28.0f)));

        gameObject.transform.localScale = Vector3.one;

    }

    void Awake()
    {
        PlayerSc = GameObject.FindWithTag("PlayerTag").GetComponent<PlayerScript>();

        Bound_X = 2.6f;

        float aspect = 1.0f * Screen.width / Screen.height;

        // Only screens taller than 9:16 change the bound. For example, at 1080x2400 the height
        // scaled to a 640 width is 2400/1.6875 = 1422.2, so fRate = 1136/1422.2 ≈ 0.80 and Bound_X
        // narrows from 2.6 to about 2.08.
        if( aspect < 0.5625f )
        {
            float fRate = 1136.0f/( Screen.height / ( Screen.width / 640.0f ));

            Bound_X *= fRate;
        }
    }

    /// <summary>
    /// DNum is read only as the experience award for kinds other than POWERUP, ESA and ESA3.
    /// </summary>
    public void SetNum( double num )
    {
        DNum = num;
    }

    void FixedUpdate()
    {
        // Once the player is at DIE or beyond, items only fall at the capped speed and cannot be
        // pulled in or collected.
        if( PlayerSc.Player_Status >= EN_PLAYER_STATUS.DIE )
        {
            // This clamps only downward speed faster than 2 units per second and leaves upward
            // motion as it is.
            if( MyRigid2D.velocity.y < -2.0f )
            {
                Vector2 vel = MyRigid2D.velocity;
                vel.y = -2.0f;
               MyRigid2D.velocity = vel;
            }

            return;
        }

        // プレイヤーに吸い込まれる
        if( GetFlg == true )
        {
          // A collected item skips all other movement and steps straight toward the player at 80
          // units per second.
          gameObject.transform.position = Vector3.MoveTowards(transform.position, PlayerSc.gameObject.transform.position, Time.deltaTime * 80.0f );

          return;
        }


        if( MyRigid2D.velocity.y < -2.0f )
        {
            Vector2 vel = MyRigid2D.velocity;
            vel.y = -2.0f;
           MyRigid2D.velocity = vel;
        }

        bool gatherFlg = false;

        // During game clear or an area change, items already falling at the capped speed drift to
        // the player at 14 units per second, with no range check.
        if( PlayerSc.RunMSc.GameStatus == EN_GAME_STATUS.GAMECLEAR || PlayerSc.RunMSc.GameStatus == EN_GAME_STATUS.AREA_CHANGE_INIT || PlayerSc.RunMSc.GameStatus == EN_GAME_STATUS.AREA_CHANGE )
        {
            if( MyRigid2D.velocity.y <= -2.0f )
            {
                gameObject.transform.position = Vector3.MoveTowards(transform.position, PlayerSc.gameObject.transform.position, Time.deltaTime * 14.0f );

                gatherFlg = true;

            }
        }

        if( gatherFlg == false )
        {
            // プレイヤー吸引処理
            if( PlayerLockOnFlg == false )
            {
                Vector3 pPos = PlayerSc.gameObject.transform.position;
                pPos.z = 0.0f;
                Vector3 bPos = gameObject.transform.position;
                bPos.z = 0.0f;

                // プレイヤーとの距離を測る
                float length = Vector3.Distance(pPos,bPos);

                // The lock-on stays set until the next enable, so later steps chase the player at
                // 40 units per second even if the player moves out of range.
                if( length < PlayerSc.ItemuSuitoriKyori )
                {
                    // 吸い込まれるフラグON
                    PlayerLockOnFlg = true;
                }

            }
            else
            {
              gameObject.transform.position = Vector3.MoveTowards(transform.position, PlayerSc.gameObject.transform.position, Time.deltaTime * 40.0f );
            }
        }

        // Reversing the horizontal velocity makes the item bounce off the screen-dependent bounds
        // set in Awake.
        if((transform.position.x < -Bound_X || transform.position.x > Bound_X) )
        {
            Vector2 vel = MyRigid2D.velocity;
            vel.x *= -1.0f;
            MyRigid2D.velocity = vel;

        }

        // Items that fall below y -6 are deactivated without being collected.
        if( transform.position.y < -6.0f )
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 当たり判定
    /// </summary>
    void OnTriggerEnter2D (Collider2D other)
    {
        // The guard stops further trigger contacts during homing and shrinking from applying the
        // effect twice.
        if( GetFlg == true )
        {
            return;
        }

        if(  PlayerSc.Player_Status >= EN_PLAYER_STATUS.DIE )
        {
            return;
        }

        if( ItemKind == EN_GAME_ITEM_KIND.POWERUP )
        {
            // SEを鳴らす
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_POWERUP_GET); 

            PlayerSc.PowerUpChange(1);

            GetFlg = true;
        }
        else if( ItemKind == EN_GAME_ITEM_KIND.ESA || ItemKind == EN_GAME_ITEM_KIND.ESA3 )
        {
            // SEを鳴らす
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ITEM_GET); 

            // ESA3 adds 3 through GetEsa and ESA adds 1.
            if( ItemKind == EN_GAME_ITEM_KIND.ESA3 )
            {
                PlayerSc.GetEsa(3);
            }
            else
            {
                PlayerSc.GetEsa(1);
            }

            GetFlg = true;
        }
        else
        {
            // SEを鳴らす
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_ITEM_GET); 

            PlayerSc.GetExp(DNum);

          GetFlg = true;
        }

        // The item shrinks to zero over 0.1 seconds and then deactivates. OnEnable restores the
        // scale when the item is reused.
        gameObject.transform.DOScale( Vector3.zero, 0.1f)
            .SetEase(Ease.Linear)
                .OnComplete(()=>{

                    gameObject.SetActive(false);

                 });

    }



}
