/*
 * Deactivates its GameObject NAcTime seconds after it becomes active, and restarts the countdown
 * each time it is activated again.
 */
using UnityEngine;

public class NonAcTime : MonoBehaviour
{
    public float NAcTime = 3.0f;

    private float AcCt;

    private bool ActiveStartFlg;

    void Update()
    {
        if( gameObject.activeSelf == true )
        {
            if( ActiveStartFlg == false )
            {
                // The first active frame only loads the countdown, so time starts counting from
                // the next frame.
                AcCt = NAcTime;

                ActiveStartFlg = true;
            }
            else
            {
                AcCt -= Time.deltaTime;

                if( AcCt <= 0.0f )
                {
                    gameObject.SetActive(false);

                    ActiveStartFlg = false;
                }
            }
        }
    }
}
