/*
 * Moves a background along local Y at scrollSpeed per second while RunMSc.ReqHaikeiMove() returns
 * true, and pins it at YLimit once it passes. Both the start height and the limit scale with
 * screen shape, and the first Update repeats the start placement.
 */
using UnityEngine;

public class Done_BGScroller : MonoBehaviour
{
    public float scrollSpeed;
    private bool MoveFlg;

    RunManagerScript RunMSc;

    private bool FirstFlg;
    private float YLimit;

    // Use this for initialization
    void Start()
    {
        FirstFlg = true;
        PositionReset();
        RunMSc = GameObject.FindWithTag("RunManagerTag").GetComponent<RunManagerScript>();

        //アスペクト比読み取って 9:16=0.56338 のとき-5
        //アスペクト比デバイス / 1136 した　× -5　を入れる
        //誤差が出たので上で0.95かけた
        if ((1.0f * Screen.width / Screen.height) < 0.56338f)
        {
            // Screens narrower than 0.56338 width/height scale by 1136 / (height × 640 / width) ×
            // 0.95; e.g. 1080×2340 gives 1386.7, hensu 0.819 and YLimit about -3.89.
            float hensu = 1136.0f / (Screen.height / (Screen.width / 640.0f));
            YLimit = -5.0f * hensu*0.95f;
        }
        else
        {
            YLimit = -5.0f;
        }
    }

    private void PositionReset()
    {
        MoveFlg = true;
        gameObject.transform.position = new Vector3(0, 5, 16);

        Vector3 nv = gameObject.transform.localPosition;
        if ((1.0f * Screen.width / Screen.height) < 0.56338f)
        {
            float hensu = 1136.0f / (Screen.height / (Screen.width / 640.0f));
            nv.y = 5.0f * hensu*0.95f;
        }
        else
        {
            nv.y = 5.0f;
        }
        gameObject.transform.localPosition = nv;
}

    // Update is called once per frame
    void Update()
    {

        if (FirstFlg)
        {
            PositionReset();
            FirstFlg = false;
        }
        else
        {
            if (MoveFlg && RunMSc.ReqHaikeiMove())
            {
                gameObject.transform.Translate(0, scrollSpeed * Time.deltaTime, 0);
                
                //次のタイミングでYLimitをこえてたら、ぴったり画面に収まる場所に補正する
                //    誤差が出るので面倒な計算はせず
                //　移動速度*0.01秒以内になってたら、リミットとする
                if (gameObject.transform.localPosition.y <= (YLimit - 0.01f))
                {
                    // The bound is YLimit - 0.01, so the background can pass YLimit by up to a
                    // frame's step before it snaps back and stops until PositionReset runs.
                    MoveFlg = false;
                    Vector3 nvec = gameObject.transform.localPosition;
                    nvec.y = YLimit;
                    gameObject.transform.localPosition = nvec;
                }
            }
        }
    }
}
