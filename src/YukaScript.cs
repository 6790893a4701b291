/*
 * Scrolls each BackObj by scrollSpeed per second while ReqHaikeiMove is true, wrapping objects
 * that reach clip_y back to base_y.
 */
using UnityEngine;

public class YukaScript : MonoBehaviour {
    public GameObject[] BackObj;
    public float scrollSpeed;
    public float base_y;
    public float clip_y;

    Vector3 base_pos;
    Vector3 baseright;

    RunManagerScript RunMSc;

    void Start()
    {
        base_pos = new Vector3(0, base_y, 0);
        RunMSc = GameObject.FindWithTag("RunManagerTag").GetComponent<RunManagerScript>();

        // Screens narrower than this ratio scale clip_y. For example, 720x1600 gives 1136 / (1600
        // / 1.125) ≈ 0.80.
        if ((1.0f * Screen.width / Screen.height) < 0.56338)
        {
            float ratio = 1136 / (Screen.height / ((float)Screen.width / 640));
            clip_y *= ratio;
        }
    }
    void Update()
    {
        if (RunMSc.ReqHaikeiMove())
        {
            for (int i = 0; i < BackObj.Length; i++)
            {
                BackObj[i].transform.Translate(0, scrollSpeed * Time.deltaTime, 0);
                if (BackObj[i].transform.position.y <= clip_y)
                {
                    Vector3 pos = base_pos;
                    // The overshoot carries over: y -10.3 with clip_y -10 restarts at base_y -
                    // 0.3.
                    pos.y += BackObj[i].transform.position.y - clip_y;
                    BackObj[i].transform.localPosition = pos;
                }
            }
        }
    }

}
